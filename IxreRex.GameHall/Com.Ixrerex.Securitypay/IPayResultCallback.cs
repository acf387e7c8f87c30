/*
 * Binds a Java callback interface with one void method taking a single int, per its (I)V
 * signature, so a managed implementation can receive it from Java.
 */
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixrerex.Securitypay {
	[global::Android.Runtime.Register ("com/ixrerex/securitypay/IPayResultCallback", "", "Com.Ixrerex.Securitypay.IPayResultCallbackInvoker")]
	public interface IPayResultCallback : IJavaObject {
		
		[global::Android.Runtime.Register ("onPayResultCallback", "(I)V", "GetOnPayResultCallback_IHandler:Com.Ixrerex.Securitypay.IPayResultCallbackInvoker, IxreRex.GameHall")]
		void OnPayResultCallback (int p0);
	}

}
