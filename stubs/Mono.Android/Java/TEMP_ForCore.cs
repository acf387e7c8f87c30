// Stand-in for Java types the core uses (java.io.File, java.lang.Long) until the bind branch brings them. TEMPORARY.
namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            AbsolutePath = System.IO.Path.GetFullPath(pathname);
        }

        public string AbsolutePath { get; }
    }
}

namespace Java.Lang
{
    public sealed partial class Long : Java.Lang.Object
    {
        public Long(long value)
        {
        }
    }
}
