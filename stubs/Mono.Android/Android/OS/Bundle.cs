// Stand-in for Android's android.os.Bundle.
namespace Android.OS
{
    public sealed partial class Bundle : Java.Lang.Object
    {
    }
}
