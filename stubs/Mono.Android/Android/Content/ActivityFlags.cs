// Stand-in for Android's android.content.Intent FLAG_ACTIVITY_* flags.
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NoAnimation = 65536,
    }
}
