/*
 * Binds a Java callback interface whose two void, no-argument methods are implemented in managed
 * code; each Register attribute gives the Java name, JNI signature and the invoker method that
 * connects calls.
 */
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixrerex.Securitypay {
	[global::Android.Runtime.Register ("com/ixrerex/securitypay/IExitCallback", "", "Com.Ixrerex.Securitypay.IExitCallbackInvoker")]
	public interface IExitCallback : IJavaObject {
		
		[global::Android.Runtime.Register ("onCancelExit", "()V", "GetOnCancelExitHandler:Com.Ixrerex.Securitypay.IExitCallbackInvoker, IxreRex.GameHall")]
		void OnCancelExit ();

		[global::Android.Runtime.Register ("onConfirmExit", "()V", "GetOnConfirmExitHandler:Com.Ixrerex.Securitypay.IExitCallbackInvoker, IxreRex.GameHall")]
		void OnConfirmExit ();
	}

}
