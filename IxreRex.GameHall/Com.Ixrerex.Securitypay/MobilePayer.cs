/*
 * Binds static methods of the Java class com/ixrerex/securitypay/MobilePayer. Each managed member
 * looks up its JNI method ID on first use, keeps it in its own static field, and calls the method
 * with its arguments packed into JValues. class_ref finds the class once and keeps the reference
 * in java_class_handle. Pay alone makes a Java string from a managed argument and frees that local
 * reference after the call; Activity and callback arguments go across as the handles of their
 * existing peers.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixrerex.Securitypay {
	[global::Android.Runtime.Register ("com/ixrerex/securitypay/MobilePayer", DoNotGenerateAcw=true)]
	public class MobilePayer : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The ref overload fills java_class_handle on the first read and returns the
				// stored reference after that.
				return JNIEnv.FindClass ("com/ixrerex/securitypay/MobilePayer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MobilePayer); }
		}

		/// <summary>
		/// Used when a Java handle is wrapped. There is no public constructor, so the type is
		/// reached through its static members.
		/// </summary>
		protected MobilePayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_isCmccMusicEnabled;
		public static unsafe bool IsCmccMusicEnabled {
			[global::Android.Runtime.Register ("isCmccMusicEnabled", "()Z", "")]
			get {
				if (id_isCmccMusicEnabled == IntPtr.Zero)
					id_isCmccMusicEnabled = JNIEnv.GetStaticMethodID (class_ref, "isCmccMusicEnabled", "()Z");
				// Each read calls into Java again; only the method ID is cached, not the value.
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isCmccMusicEnabled);
			}
		}

		/// <summary>
		/// The field's name spells the method's JNI signature, which the lookup below also uses.
		/// </summary>
		static IntPtr id_cmccExit_Landroid_app_Activity_Lcom_ixrerex_securitypay_IExitCallback_;
		[global::Android.Runtime.Register ("cmccExit", "(Landroid/app/Activity;Lcom/ixrerex/securitypay/IExitCallback;)V", "")]
		public static unsafe void CmccExit (global::Android.App.Activity p0, global::Com.Ixrerex.Securitypay.IExitCallback p1)
		{
			if (id_cmccExit_Landroid_app_Activity_Lcom_ixrerex_securitypay_IExitCallback_ == IntPtr.Zero)
				id_cmccExit_Landroid_app_Activity_Lcom_ixrerex_securitypay_IExitCallback_ = JNIEnv.GetStaticMethodID (class_ref, "cmccExit", "(Landroid/app/Activity;Lcom/ixrerex/securitypay/IExitCallback;)V");
			try {
				// One slot per parameter, in the order of the signature; stackalloc memory needs
				// no freeing.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_cmccExit_Landroid_app_Activity_Lcom_ixrerex_securitypay_IExitCallback_, __args);
			} finally {
			}
		}

		static IntPtr id_cmccViewMoreGames_Landroid_app_Activity_;
		[global::Android.Runtime.Register ("cmccViewMoreGames", "(Landroid/app/Activity;)V", "")]
		public static unsafe void CmccViewMoreGames (global::Android.App.Activity p0)
		{
			if (id_cmccViewMoreGames_Landroid_app_Activity_ == IntPtr.Zero)
				id_cmccViewMoreGames_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "cmccViewMoreGames", "(Landroid/app/Activity;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_cmccViewMoreGames_Landroid_app_Activity_, __args);
			} finally {
			}
		}

		static IntPtr id_init_Landroid_app_Activity_;
		[global::Android.Runtime.Register ("init", "(Landroid/app/Activity;)V", "")]
		public static unsafe void Init (global::Android.App.Activity p0)
		{
			if (id_init_Landroid_app_Activity_ == IntPtr.Zero)
				id_init_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/app/Activity;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_init_Landroid_app_Activity_, __args);
			} finally {
			}
		}

		static IntPtr id_pay_Ljava_lang_String_Landroid_app_Activity_Lcom_ixrerex_securitypay_IPayCallback_I;
		[global::Android.Runtime.Register ("pay", "(Ljava/lang/String;Landroid/app/Activity;Lcom/ixrerex/securitypay/IPayCallback;I)V", "")]
		public static unsafe void Pay (string p0, global::Android.App.Activity p1, global::Com.Ixrerex.Securitypay.IPayCallback p2, int p3)
		{
			if (id_pay_Ljava_lang_String_Landroid_app_Activity_Lcom_ixrerex_securitypay_IPayCallback_I == IntPtr.Zero)
				id_pay_Ljava_lang_String_Landroid_app_Activity_Lcom_ixrerex_securitypay_IPayCallback_I = JNIEnv.GetStaticMethodID (class_ref, "pay", "(Ljava/lang/String;Landroid/app/Activity;Lcom/ixrerex/securitypay/IPayCallback;I)V");
			// A Java string made from p0 as a local reference, which the finally block deletes
			// even when the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// Fills the trailing int of the signature, the final I.
				__args [3] = new JValue (p3);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_pay_Ljava_lang_String_Landroid_app_Activity_Lcom_ixrerex_securitypay_IPayCallback_I, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
