// Stand-in for Android's own resource ids (android.R, Android.Resource in Mono.Android).
namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class String
        {
            public const int No = 17039369;

            public const int Yes = 17039379;
        }
    }
}
