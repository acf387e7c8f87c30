// Stand-in for Android's android.content.Context and ContextWrapper.
namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
    }

    public partial class ContextWrapper : Context
    {
    }
}
