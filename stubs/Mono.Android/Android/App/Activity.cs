// Stand-in for Android's android.app.Activity.
namespace Android.App
{
    public partial class Activity : Android.Content.ContextWrapper
    {
    }
}
