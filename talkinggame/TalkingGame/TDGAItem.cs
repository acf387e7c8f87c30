/*
 * Exposes a Java class to managed code through JNI. The class handle is resolved by name and
 * cached, each static method looks up its method ID on first use, converts its string argument
 * into a Java local reference, passes all arguments in Java signature order, and frees that
 * reference after the call.
 */
using System;
using Android.Runtime;

namespace TalkingGame
{
	[global::Android.Runtime.RegisterAttribute("com/tendcloud/tenddata/TDGAItem", DoNotGenerateAcw = true)]
	public sealed class TDGAItem : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass resolves the class only while java_class_handle is still zero and stores the
		/// handle through the ref argument, so later reads reuse it; every ID lookup and call below
		/// depends on it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tendcloud/tenddata/TDGAItem", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TDGAItem); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the passed reference.
		/// </summary>
		internal TDGAItem(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
		public TDGAItem() : base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object is bound, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (TDGAItem)) {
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

		static IntPtr id_onPurchase_Ljava_lang_String_ID;
		/// <summary>
		/// The signature (Ljava/lang/String;ID)V is a String, an int and a double with a void
		/// return, and the JValue slots must follow that order.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onPurchase", "(Ljava/lang/String;ID)V", "")]
		public static void OnPurchase(string p0, int p1, double p2)
		{
			if (id_onPurchase_Ljava_lang_String_ID == IntPtr.Zero)
				id_onPurchase_Ljava_lang_String_ID = JNIEnv.GetStaticMethodID (class_ref, "onPurchase", "(Ljava/lang/String;ID)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue[] __args = new JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallStaticVoidMethod (class_ref, id_onPurchase_Ljava_lang_String_ID, __args);
			// The Java string is needed only for the call, so its local reference is released at
			// once instead of piling up until the native frame ends.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_onUse_Ljava_lang_String_I;
		[global::Android.Runtime.RegisterAttribute("onUse", "(Ljava/lang/String;I)V", "")]
		public static void OnUse(string p0, int p1)
		{
			if (id_onUse_Ljava_lang_String_I == IntPtr.Zero)
				id_onUse_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "onUse", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_onUse_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
