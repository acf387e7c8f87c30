// Stand-in for Android's android.content.Intent: an action and the data it acts on.
namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; }

        public Android.Net.Uri Data { get; }

        public override string ToString()
        {
            return "Intent { act=" + Action + " dat=" + Data + " }";
        }
    }
}
