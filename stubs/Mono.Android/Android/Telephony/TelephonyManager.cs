// Stand-in for Android's android.telephony.TelephonyManager: the phone part of the device.
namespace Android.Telephony
{
    public partial class TelephonyManager : Java.Lang.Object
    {
        /// <summary>The IMEI; a device without a phone has none (null), as here.</summary>
        public string DeviceId => null;
    }
}
