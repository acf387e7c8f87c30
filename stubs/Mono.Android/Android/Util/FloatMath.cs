// Stand-in for Android's android.util.FloatMath (AndroidSpinner names it as an alias and calls nothing on it).
namespace Android.Util
{
    public static partial class FloatMath
    {
    }
}
