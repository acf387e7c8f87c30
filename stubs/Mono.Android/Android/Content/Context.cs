// Stand-in for Android's android.content.Context and ContextWrapper: what the app's package gives each context (name, data folders, assets, resources, package manager) and StartActivity.
using System;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string TelephonyService = "phone";

        AssetManager _assets;

        /// <summary>The app's assets: the Assets folder beside the program.</summary>
        public virtual AssetManager Assets => _assets ??= new AssetManager(Path.Combine(AppContext.BaseDirectory, "Assets"));

        public virtual Resources Resources => ActivityThread.Resources;

        public virtual PackageManager PackageManager => ActivityThread.PackageManager;

        public virtual Context ApplicationContext => (Context)ActivityThread.App ?? this;

        public virtual string PackageName => ActivityThread.Package?.PackageName;

        // Android's /data/data/<package>/files and /cache: here folders under the user's data folder.
        public virtual Java.IO.File FilesDir => DataDir("files");

        public virtual Java.IO.File CacheDir => DataDir("cache");

        /// <summary>A folder of the app under the user's data folder, made if missing.</summary>
        Java.IO.File DataDir(string name)
        {
            var path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create), PackageName ?? "app", name);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            // Other names give null here; Android serves many more.
            return name == TelephonyService ? new Android.Telephony.TelephonyManager() : null;
        }

        /// <summary>An intent naming an activity of the app starts it; no other app is on this device.</summary>
        public virtual void StartActivity(Intent intent)
        {
            // Without a component this only logs; Android throws ActivityNotFoundException
            // instead.
            if (intent.Component != null)
                ActivityThread.Post(() => ActivityThread.Launch(intent.Component));
            else
                Android.Util.Log.Info("Context", "startActivity " + intent + ": no activity on this device handles it");
        }
    }

    public partial class ContextWrapper : Context
    {
    }
}
