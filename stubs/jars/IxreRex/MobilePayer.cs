// Stand-in for the Java side of IxreRex pay, com.ixrerex.securitypay.MobilePayer: there is no billing here, so every payment answers unpaid; cmccExit is the operator's exit dialog, answered on the host's standard input.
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

        public static void cmccExit(IntPtr activity, IntPtr callback)
        {
            var callbackClass = JNIEnv.GetObjectClass(callback);
            new Android.App.AlertDialog.Builder(JNIEnv.GetObject<Android.App.Activity>(activity, JniHandleOwnership.DoNotTransfer))
                .SetTitle("China Mobile")
                .SetMessage("Exit the game?")
                .SetPositiveButton(Android.Resource.String.Yes, (sender, e) => JNIEnv.CallVoidMethod(callback, JNIEnv.GetMethodID(callbackClass, "onConfirmExit", "()V")))
                .SetNegativeButton(Android.Resource.String.No, (sender, e) => JNIEnv.CallVoidMethod(callback, JNIEnv.GetMethodID(callbackClass, "onCancelExit", "()V")))
                .Show();
        }
    }
}
