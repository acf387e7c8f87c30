// Stand-in for the android.* types that the Java bindings name (peers only, no Android behaviour).
using Android.Runtime;

// No [Register] here: these types are shared with the stand-ins the game core needs.

namespace Android.OS
{
    public partial interface IBinder : IJavaObject { }

    public partial interface IInterface : IJavaObject
    {
        IBinder AsBinder();
    }

    public partial class Handler : Java.Lang.Object { }
}

namespace Android.Content
{
    public partial class Context
    {
        protected Context() { }

        protected Context(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ContextWrapper
    {
        public ContextWrapper() { }

        protected ContextWrapper(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial interface ISharedPreferences : IJavaObject { }
}

namespace Android.Content.PM
{
    // Named by a binding's using directive only.
    public partial class PackageManager { }
}

namespace Android.App
{
    public partial class Activity
    {
        public Activity() { }

        protected Activity(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Graphics
{
    public partial class Bitmap : Java.Lang.Object { }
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
