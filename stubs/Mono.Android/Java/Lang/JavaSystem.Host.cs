// Stand-in for Java's java.lang.System: native libraries of the app cannot load here; the call is logged.
namespace Java.Lang
{
    public sealed partial class JavaSystem : Java.Lang.Object
    {
        public static void LoadLibrary(string libName)
        {
            System.Console.WriteLine("java: java/lang/System.loadLibrary(" + libName + ")");
        }
    }
}
