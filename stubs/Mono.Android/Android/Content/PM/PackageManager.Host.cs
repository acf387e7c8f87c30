// Stand-in for Android's android.content.pm.PackageManager, PackageInfo and ApplicationInfo: what the device knows of the installed app (its AndroidManifest.xml).
using Android.App;
using Android.OS;

namespace Android.Content.PM
{
    public partial class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => ActivityThread.Package;

        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags) => ActivityThread.Package.ApplicationInfo;

        // The app was installed from the command line, not by a store.
        public string GetInstallerPackageName(string packageName) => null;
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public ApplicationInfo ApplicationInfo { get; set; }
    }

    public partial class ApplicationInfo : Java.Lang.Object
    {
        public string ClassName { get; set; }
        public Bundle MetaData { get; set; }
    }

    [System.Flags]
    public enum PackageInfoFlags
    {
        MetaData = 128,
    }
}
