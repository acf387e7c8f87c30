// TEMPORARY shim of the GA Tracker members the core calls, until the 009 binding builds.
namespace Com.Google.Analytics.Tracking.Android
{
    public class Tracker : Java.Lang.Object
    {
        public void SetCustomDimension(int p0, string p1) { }
        public void TrackEvent(string p0, string p1, string p2, Java.Lang.Long p3) { }
    }
}
