// Stand-in for Android's android.content.res.AssetManager: the files of the app's Assets folder.
using System.IO;

namespace Android.Content.Res
{
    public partial class AssetManager : Java.Lang.Object
    {
        readonly string _dir;

        internal AssetManager(string dir)
        {
            _dir = dir;
        }

        public Stream Open(string fileName) => System.IO.File.OpenRead(Path.Combine(_dir, fileName));
    }
}
