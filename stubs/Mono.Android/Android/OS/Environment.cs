// Stand-in for Android's android.os.Environment: the shared ("external") storage, here a folder under the user's data folder.
using System.IO;

namespace Android.OS
{
    public static partial class Environment
    {
        public const string MediaMounted = "mounted";

        public const string MediaRemoved = "removed";

        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "sdcard"));

        /// <summary>Mounted when the storage folder is there.</summary>
        public static string ExternalStorageState => Directory.Exists(ExternalStorageDirectory.AbsolutePath) ? MediaMounted : MediaRemoved;
    }
}
