/*
 * Binds a Java class whose three static methods take mixes of strings and doubles, all following
 * one pattern: resolve and cache the class handle by name, look up each method ID the first time
 * it is needed, turn every string argument into a Java local reference, pass all arguments as a
 * JValue array in Java signature order, and delete the string references once the call returns.
 * The public constructor creates a Java instance through the no-argument constructor, though every
 * method here is static and needs no instance.
 */
using System;
using Android.Runtime;

namespace TalkingGame
{
	[global::Android.Runtime.RegisterAttribute("com/tendcloud/tenddata/TDGAVirtualCurrency", DoNotGenerateAcw = true)]
	public sealed class TDGAVirtualCurrency : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The handle is found on first use and stored in java_class_handle, and every ID lookup
		/// and call below passes it as the class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tendcloud/tenddata/TDGAVirtualCurrency", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TDGAVirtualCurrency); }
		}

		internal TDGAVirtualCurrency(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
		public TDGAVirtualCurrency() : base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returning early keeps an already bound Java object from being replaced by a new one.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (TDGAVirtualCurrency)) {
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
				          global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_onChargeRequest_Ljava_lang_String_Ljava_lang_String_DLjava_lang_String_DLjava_lang_String_;
		/// <summary>
		/// In this signature each Ljava/lang/String; is a String and each D a double, giving the
		/// parameter order string, string, double, string, double, string and a void return.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onChargeRequest", "(Ljava/lang/String;Ljava/lang/String;DLjava/lang/String;DLjava/lang/String;)V", "")]
		public static void OnChargeRequest(string p0, string p1, double p2, string p3, double p4, string p5)
		{
			if (id_onChargeRequest_Ljava_lang_String_Ljava_lang_String_DLjava_lang_String_DLjava_lang_String_ == IntPtr.Zero)
				id_onChargeRequest_Ljava_lang_String_Ljava_lang_String_DLjava_lang_String_DLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "onChargeRequest", "(Ljava/lang/String;Ljava/lang/String;DLjava/lang/String;DLjava/lang/String;)V");
			// Only the four string parameters need native references; p2 and p4 go straight into
			// their slots, so each slot index equals the parameter position, for example slot 4
			// holds p4.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			JValue[] __args = new JValue [6];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (native_p5);
			JNIEnv.CallStaticVoidMethod (class_ref, id_onChargeRequest_Ljava_lang_String_Ljava_lang_String_DLjava_lang_String_DLjava_lang_String_, __args);
			// Each of the four references made above is released here, one per string argument, so
			// none outlives the call.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p5);
		}

		static IntPtr id_onChargeSuccess_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute("onChargeSuccess", "(Ljava/lang/String;)V", "")]
		public static void OnChargeSuccess(string p0)
		{
			if (id_onChargeSuccess_Ljava_lang_String_ == IntPtr.Zero)
				id_onChargeSuccess_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "onChargeSuccess", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_onChargeSuccess_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_onReward_DLjava_lang_String_;
		/// <summary>
		/// (DLjava/lang/String;)V puts the double first, so p0 fills slot 0 as a plain value and
		/// only p1 is converted and later deleted.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onReward", "(DLjava/lang/String;)V", "")]
		public static void OnReward(double p0, string p1)
		{
			if (id_onReward_DLjava_lang_String_ == IntPtr.Zero)
				id_onReward_DLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "onReward", "(DLjava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_onReward_DLjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}
}
