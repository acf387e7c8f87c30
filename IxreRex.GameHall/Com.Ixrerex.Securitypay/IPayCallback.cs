/*
 * Binds a single-method Java callback interface; the JNI signature
 * (ILjava/lang/String;Ljava/lang/String;)V maps the Java int and two String arguments to p0, p1
 * and p2, returning nothing.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixrerex.Securitypay {
	[global::Android.Runtime.Register ("com/ixrerex/securitypay/IPayCallback", "", "Com.Ixrerex.Securitypay.IPayCallbackInvoker")]
	public interface IPayCallback : IJavaObject {
		
		[global::Android.Runtime.Register ("onPayCallback", "(ILjava/lang/String;Ljava/lang/String;)V", "GetOnPayCallback_ILjava_lang_String_Ljava_lang_String_Handler:Com.Ixrerex.Securitypay.IPayCallbackInvoker, IxreRex.GameHall")]
		void OnPayCallback (int p0, string p1, string p2);
	}

}
