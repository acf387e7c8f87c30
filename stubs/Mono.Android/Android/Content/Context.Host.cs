// Stand-in for Android's android.content.Context: what the app's package gives each context (name, data folders, assets, resources, package manager) and StartActivity.
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public abstract partial class Context
    {
        public string PackageName => ActivityThread.Package.PackageName;

        public Context ApplicationContext => ActivityThread.App;

        public AssetManager Assets => ActivityThread.Assets;

        public Resources Resources => ActivityThread.Resources;

        public PackageManager PackageManager => ActivityThread.PackageManager;

        // Android's /data/data/<package>/files and /cache: here folders under the user's data folder.
        public Java.IO.File FilesDir => DataDir("files");

        public Java.IO.File CacheDir => DataDir("cache");

        static Java.IO.File DataDir(string name)
        {
            var root = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create);
            return new Java.IO.File(Directory.CreateDirectory(Path.Combine(root, ActivityThread.Package.PackageName, name)).FullName);
        }

        public void StartActivity(Intent intent)
        {
            if (intent.Component != null)
                ActivityThread.Post(() => ActivityThread.Launch(intent.Component));
            else
                ActivityThread.Log("no activity on this device handles " + intent);
        }
    }
}
