/*
 * Binds a Java class with a static String field and three static methods that take one or two
 * strings, all reached through a lazily resolved class handle. Reading or writing the field and
 * calling a method each look up their JNI ID while the cached static is still zero and reuse it
 * afterwards. Strings cross into Java as local references created just before each access and
 * deleted right after it, except where the getter hands that cleanup to GetString.
 */
using System;
using Android.Runtime;

namespace TalkingGame
{
	[global::Android.Runtime.RegisterAttribute("com/tendcloud/tenddata/TDGAMission", DoNotGenerateAcw = true)]
	public sealed class TDGAMission : global::Java.Lang.Object
	{

		static IntPtr a_jfieldId;
		/// <summary>
		/// Maps the Java static field a of type String; the getter reads it and the setter replaces
		/// it on the class itself, so the value is shared by all users of that class.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("a")]
		public static String A {
			get {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "a", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, a_jfieldId);
				// TransferLocalRef lets GetString release the local reference returned by
				// GetStaticObjectField once the managed string is built, so the getter needs no
				// DeleteLocalRef of its own.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "a", "Ljava/lang/String;");
				// Unlike the getter, the setter creates the reference itself and so must delete it
				// after SetStaticField has stored the value.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetStaticField (class_ref, a_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolved on first use and cached in java_class_handle; the field accessors, constructor
		/// and methods all pass it as the class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tendcloud/tenddata/TDGAMission", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TDGAMission); }
		}

		internal TDGAMission(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
		public TDGAMission() : base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (TDGAMission)) {
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
				          global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// StartCreateInstance returns the new Java object's local reference, which SetHandle
			// adopts through TransferLocalRef before FinishCreateInstance runs the ()V constructor
			// on it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_onBegin_Ljava_lang_String_;
		/// <summary>
		/// (Ljava/lang/String;)V takes one String and returns void, so a single JValue slot holds
		/// the converted p0.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onBegin", "(Ljava/lang/String;)V", "")]
		public static void OnBegin(string p0)
		{
			if (id_onBegin_Ljava_lang_String_ == IntPtr.Zero)
				id_onBegin_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "onBegin", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_onBegin_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_onCompleted_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute("onCompleted", "(Ljava/lang/String;)V", "")]
		public static void OnCompleted(string p0)
		{
			// Same pattern as OnBegin, with its own cached method ID so the two lookups never mix.
			if (id_onCompleted_Ljava_lang_String_ == IntPtr.Zero)
				id_onCompleted_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "onCompleted", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_onCompleted_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_onFailed_Ljava_lang_String_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute("onFailed", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void OnFailed(string p0, string p1)
		{
			if (id_onFailed_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onFailed_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "onFailed", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Both strings are converted before the call and both released after it, with p0 in
			// slot 0 and p1 in slot 1 to match (Ljava/lang/String;Ljava/lang/String;)V.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_onFailed_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}
}
