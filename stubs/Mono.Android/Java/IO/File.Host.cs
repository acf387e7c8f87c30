// Stand-in for Java's java.io.File: a path on the device.
namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }
    }
}
