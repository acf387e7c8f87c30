// Stand-in for the android.* types that the Java bindings name (peers only, no Android behaviour).
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/IBinder", "", "")]
    public partial interface IBinder : IJavaObject { }

    [Register("android/os/IInterface", "", "")]
    public partial interface IInterface : IJavaObject
    {
        IBinder AsBinder();
    }

    [Register("android/os/Handler", DoNotGenerateAcw = true)]
    public partial class Handler : Java.Lang.Object { }
}

namespace Android.Content
{
    [Register("android/content/SharedPreferences", "", "")]
    public partial interface ISharedPreferences : IJavaObject { }
}

namespace Android.Graphics
{
    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed partial class Bitmap : Java.Lang.Object { }
}

namespace Android.Views
{
    // Named by a binding's using directive only.
    public partial class View { }
}

namespace Android.Widget
{
    // Named by a binding's using directive only.
    public partial class ProgressBar { }
}
