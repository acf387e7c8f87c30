// Stand-in for the Java side of IxreRex pay, com.ixrerex.securitypay.MobilePayer: there is no billing here, so every payment answers unpaid.
using System;
using Android.Runtime;

namespace Jars.com.ixrerex.securitypay
{
    public static partial class MobilePayer
    {
        // ReturnCode.PAY_MSG_FAILURE_NOPAYMETHOD
        const int PAY_MSG_FAILURE_NOPAYMETHOD = 1003;

        public static void pay(string payInfo, IntPtr activity, IntPtr callback, int payType)
        {
            var onPayCallback = JNIEnv.GetMethodID(JNIEnv.GetObjectClass(callback), "onPayCallback", "(ILjava/lang/String;Ljava/lang/String;)V");
            var reason = JNIEnv.NewString("no pay method");
            JNIEnv.CallVoidMethod(callback, onPayCallback, new JValue(PAY_MSG_FAILURE_NOPAYMETHOD), new JValue(reason), new JValue(IntPtr.Zero));
            JNIEnv.DeleteLocalRef(reason);
        }
    }
}
