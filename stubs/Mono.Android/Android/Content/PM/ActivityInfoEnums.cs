// Stand-in for Android's android.content.pm.ActivityInfo constants (configChanges, screenOrientation, launchMode).
using System;

namespace Android.Content.PM
{
    /// <summary>
    /// Only these flags are defined, a subset of Android's configChanges; the values match
    /// Android's constants.
    /// </summary>
    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 16,
        KeyboardHidden = 32,
        Orientation = 128,
        ScreenSize = 1024,
    }

    public enum ScreenOrientation
    {
        Landscape = 0,
        SensorLandscape = 6,
    }

    public enum LaunchMode
    {
        SingleInstance = 3,
    }
}
