// Stand-in for Android's android.net.Uri.
namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
        string _text;

        public static Uri Parse(string uriString)
        {
            // A null string is kept here, and ToString then gives null, unlike Android, whose
            // Uri.parse throws on null.
            return new StringUri { _text = uriString };
        }

        public override string ToString()
        {
            return _text;
        }

        sealed partial class StringUri : Uri
        {
        }
    }
}
