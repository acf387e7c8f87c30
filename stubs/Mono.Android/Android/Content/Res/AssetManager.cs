// Stand-in for Android's android.content.res.AssetManager: the app's asset files, read from a folder.
using System.IO;

namespace Android.Content.Res
{
    public sealed partial class AssetManager : Java.Lang.Object
    {
        readonly string _root;

        public AssetManager(string root)
        {
            _root = root;
        }

        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(_root, fileName));
        }
    }
}
