/*
 * Lets a Java object implementing the exit-callback interface be used from C# as IExitCallback,
 * and lets Java call into a C# implementation. Calls from C# go through OnCancelExit and
 * OnConfirmExit, which look up the Java method ID once and invoke it on the wrapped handle. Calls
 * from Java arrive at the static n_ methods, which find the managed object for the Java handle and
 * call its interface method. The constructor validates the handle and keeps a global reference to
 * the object's runtime class, which Dispose releases.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixrerex.Securitypay {
	[global::Android.Runtime.Register ("com/ixrerex/securitypay/IExitCallback", DoNotGenerateAcw=true)]
	internal class IExitCallbackInvoker : global::Java.Lang.Object, IExitCallback {

		/// <summary>
		/// Looked up once when the type is initialised. Validate checks every wrapped handle
		/// against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ixrerex/securitypay/IExitCallback");
		IntPtr class_ref;

		public static IExitCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IExitCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ixrerex.securitypay.IExitCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is cleared after deletion so that a second Dispose does not free the same
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IExitCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns the object's actual class as a local reference. It is
			// promoted to a global reference so it outlives the current JNI frame, and then the
			// local reference is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IExitCallbackInvoker); }
		}

		static Delegate cb_onCancelExit;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on first request and cached in a static field. Every
		/// registration of the native method then shares one instance, and the field keeps that
		/// instance reachable.
		/// </summary>
		static Delegate GetOnCancelExitHandler ()
		{
			if (cb_onCancelExit == null)
				cb_onCancelExit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCancelExit);
			return cb_onCancelExit;
		}

		static void n_OnCancelExit (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the incoming JNI call, so the
			// lookup must not take ownership of it.
			global::Com.Ixrerex.Securitypay.IExitCallback __this = global::Java.Lang.Object.GetObject<global::Com.Ixrerex.Securitypay.IExitCallback> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCancelExit ();
		}
#pragma warning restore 0169

		IntPtr id_onCancelExit;
		public unsafe void OnCancelExit ()
		{
			// The method ID is resolved against this object's own class on the first call, then
			// reused.
			if (id_onCancelExit == IntPtr.Zero)
				id_onCancelExit = JNIEnv.GetMethodID (class_ref, "onCancelExit", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCancelExit);
		}

		static Delegate cb_onConfirmExit;
#pragma warning disable 0169
		static Delegate GetOnConfirmExitHandler ()
		{
			if (cb_onConfirmExit == null)
				cb_onConfirmExit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnConfirmExit);
			return cb_onConfirmExit;
		}

		static void n_OnConfirmExit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ixrerex.Securitypay.IExitCallback __this = global::Java.Lang.Object.GetObject<global::Com.Ixrerex.Securitypay.IExitCallback> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnConfirmExit ();
		}
#pragma warning restore 0169

		IntPtr id_onConfirmExit;
		public unsafe void OnConfirmExit ()
		{
			if (id_onConfirmExit == IntPtr.Zero)
				id_onConfirmExit = JNIEnv.GetMethodID (class_ref, "onConfirmExit", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onConfirmExit);
		}

	}
}
