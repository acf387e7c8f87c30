/*
 * Lets a Java object implementing the pay-callback interface be used from C# as IPayCallback, and
 * routes Java calls into a C# implementation. OnPayCallback converts its two strings to Java
 * strings, calls the Java method through a method ID resolved once, and frees those strings
 * afterwards. The static n_ method takes the reverse path: it finds the managed object for the
 * Java handle, converts the two Java strings to managed ones, and forwards the int and strings.
 * The constructor checks the handle's type and keeps a global class reference until Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixrerex.Securitypay {
	[global::Android.Runtime.Register ("com/ixrerex/securitypay/IPayCallback", DoNotGenerateAcw=true)]
	internal class IPayCallbackInvoker : global::Java.Lang.Object, IPayCallback {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ixrerex/securitypay/IPayCallback");
		IntPtr class_ref;

		public static IPayCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPayCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException naming the actual Java class when the handle is not an
			// instance of the interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ixrerex.securitypay.IPayCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor, so an object of the wrong type is rejected
		/// before it is wrapped.
		/// </summary>
		public IPayCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPayCallbackInvoker); }
		}

		static Delegate cb_onPayCallback_ILjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnPayCallback_ILjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onPayCallback_ILjava_lang_String_Ljava_lang_String_ == null)
				cb_onPayCallback_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_OnPayCallback_ILjava_lang_String_Ljava_lang_String_);
			return cb_onPayCallback_ILjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java strings arrive as handles owned by the caller, and GetString turns them into
		/// managed strings without taking ownership.
		/// </summary>
		static void n_OnPayCallback_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Ixrerex.Securitypay.IPayCallback __this = global::Java.Lang.Object.GetObject<global::Com.Ixrerex.Securitypay.IPayCallback> (native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnPayCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onPayCallback_ILjava_lang_String_Ljava_lang_String_;
		public unsafe void OnPayCallback (int p0, string p1, string p2)
		{
			// The JNI signature means int, String, String, returning void. It must match the Java
			// interface method exactly for GetMethodID to find it.
			if (id_onPayCallback_ILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onPayCallback_ILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPayCallback", "(ILjava/lang/String;Ljava/lang/String;)V");
			// Each string becomes a new Java local reference, is passed as a JValue, and is
			// deleted after the call, so repeated calls do not fill the local reference table.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JNIEnv.CallVoidMethod (Handle, id_onPayCallback_ILjava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

	}
}
