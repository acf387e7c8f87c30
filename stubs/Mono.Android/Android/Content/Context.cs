// Stand-in for Android's android.content.Context and ContextWrapper.
using System;
using System.IO;
using Android.Content.Res;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string TelephonyService = "phone";

        AssetManager _assets;
        Resources _resources;

        /// <summary>The app's assets: the Assets folder beside the program.</summary>
        public virtual AssetManager Assets => _assets ??= new AssetManager(Path.Combine(AppContext.BaseDirectory, "Assets"));

        public virtual Resources Resources => _resources ??= new Resources();

        public virtual Context ApplicationContext => this;

        public virtual string PackageName { get; set; }

        public virtual Java.IO.File FilesDir => DataDir("files");

        public virtual Java.IO.File CacheDir => DataDir("cache");

        /// <summary>A folder of the app under the user's data folder, made if missing.</summary>
        Java.IO.File DataDir(string name)
        {
            var path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), PackageName ?? "app", name);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return name == TelephonyService ? new Android.Telephony.TelephonyManager() : null;
        }

        public virtual void StartActivity(Intent intent)
        {
            Android.Util.Log.Info("Context", "startActivity " + intent);
        }
    }

    public partial class ContextWrapper : Context
    {
    }
}
