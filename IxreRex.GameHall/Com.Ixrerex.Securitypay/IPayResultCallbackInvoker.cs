/*
 * Wraps a Java object that implements com/ixrerex/securitypay/IPayResultCallback, so managed code
 * can call its onPayResultCallback through JNI, and routes Java's calls of that method back to a
 * managed implementation. The constructor checks the handle's type and then keeps a global
 * reference to the object's own class. OnPayResultCallback looks its method up in that class, and
 * Dispose frees the reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixrerex.Securitypay {
	[global::Android.Runtime.Register ("com/ixrerex/securitypay/IPayResultCallback", DoNotGenerateAcw=true)]
	internal class IPayResultCallbackInvoker : global::Java.Lang.Object, IPayResultCallback {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ixrerex/securitypay/IPayResultCallback");
		IntPtr class_ref;

		public static IPayResultCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPayResultCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of another type throws
			// InvalidCastException before any peer is made.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ixrerex.securitypay.IPayResultCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPayResultCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's concrete class is kept, not the interface. It is made global because a
			// local reference dies with the JNI frame, and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPayResultCallbackInvoker); }
		}

		static Delegate cb_onPayResultCallback_I;
#pragma warning disable 0169
		static Delegate GetOnPayResultCallback_IHandler ()
		{
			if (cb_onPayResultCallback_I == null)
				cb_onPayResultCallback_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnPayResultCallback_I);
			return cb_onPayResultCallback_I;
		}

		static void n_OnPayResultCallback_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer is used because the handle belongs to the Java caller, so the peer
			// that is found must not take it over.
			global::Com.Ixrerex.Securitypay.IPayResultCallback __this = global::Java.Lang.Object.GetObject<global::Com.Ixrerex.Securitypay.IPayResultCallback> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPayResultCallback (p0);
		}
#pragma warning restore 0169

		IntPtr id_onPayResultCallback_I;
		public unsafe void OnPayResultCallback (int p0)
		{
			// The method ID is looked up on the first call and cached per instance; "(I)V" means
			// one int argument and no result.
			if (id_onPayResultCallback_I == IntPtr.Zero)
				id_onPayResultCallback_I = JNIEnv.GetMethodID (class_ref, "onPayResultCallback", "(I)V");
			JNIEnv.CallVoidMethod (Handle, id_onPayResultCallback_I, new JValue (p0));
		}

	}
}
