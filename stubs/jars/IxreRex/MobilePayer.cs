// Stand-in for the Java side of IxreRex pay, com.ixrerex.securitypay.MobilePayer: there is no billing here, so every payment answers unpaid (later, on the UI thread); cmccExit is the operator's exit dialog, answered on the host's standard input.
using System;
using Android.Runtime;

namespace Jars.com.ixrerex.securitypay
{
    public static partial class MobilePayer
    {
        // ReturnCode.PAY_MSG_FAILURE_NOPAYMETHOD
        const int PAY_MSG_FAILURE_NOPAYMETHOD = 1003;

        // The answer comes later, on the UI thread, as the SDK's pay screen gives it.
        public static void pay(string payInfo, IntPtr activity, IntPtr callback, int payType)
        {
            Console.WriteLine("java: com/ixrerex/securitypay/MobilePayer.pay(" + payInfo + ", " + payType + "): unpaid, no pay method");
            JNIEnv.GetObject<Android.App.Activity>(activity, JniHandleOwnership.DoNotTransfer).RunOnUiThread(() =>
            {
                var onPayCallback = JNIEnv.GetMethodID(JNIEnv.GetObjectClass(callback), "onPayCallback", "(ILjava/lang/String;Ljava/lang/String;)V");
                var reason = JNIEnv.NewString("no pay method");
                JNIEnv.CallVoidMethod(callback, onPayCallback, new JValue(PAY_MSG_FAILURE_NOPAYMETHOD), new JValue(reason), new JValue(IntPtr.Zero));
                JNIEnv.DeleteLocalRef(reason);
            });
        }

        // The operator's exit dialog is shown once: while it is open, a further cmccExit shows nothing.
        static volatile bool _exitDialogOpen;

        public static void cmccExit(IntPtr activity, IntPtr callback)
        {
            if (_exitDialogOpen)
                return;
            _exitDialogOpen = true;
            var callbackClass = JNIEnv.GetObjectClass(callback);
            new Android.App.AlertDialog.Builder(JNIEnv.GetObject<Android.App.Activity>(activity, JniHandleOwnership.DoNotTransfer))
                .SetTitle("China Mobile")
                .SetMessage("Exit the game?")
                .SetPositiveButton(Android.Resource.String.Yes, (sender, e) => Answer(callback, callbackClass, "onConfirmExit"))
                .SetNegativeButton(Android.Resource.String.No, (sender, e) => Answer(callback, callbackClass, "onCancelExit"))
                .Show();
        }

        static void Answer(IntPtr callback, IntPtr callbackClass, string method)
        {
            _exitDialogOpen = false;
            JNIEnv.CallVoidMethod(callback, JNIEnv.GetMethodID(callbackClass, method, "()V"));
        }
    }
}
