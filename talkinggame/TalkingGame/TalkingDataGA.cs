/*
 * Binds the static methods of the Java class com/tendcloud/tenddata/TalkingDataGA for C# callers.
 * Each method takes the same path: on its first call it looks up the JNI method ID through
 * class_ref and keeps it in a static field. It then converts its arguments to a JValue array and
 * calls the static Java method. Last, it deletes any local references it made for strings or maps.
 * The class handle and every method ID are static, so all callers share them; instances only wrap
 * Java handles they are given.
 */
using System;
using Android.Runtime;

namespace TalkingGame
{
	[global::Android.Runtime.RegisterAttribute("com/tendcloud/tenddata/TalkingDataGA", DoNotGenerateAcw = true)]
	public sealed class TalkingDataGA : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method reaches the Java class through here; java_class_handle is passed by ref so
		/// JNIEnv.FindClass can keep the handle it finds for later calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tendcloud/tenddata/TalkingDataGA", ref java_class_handle);
			}
		}

		/// <summary>
		/// Replace Java.Lang.Object's defaults, a zero class and the runtime type, with this
		/// binding's Java class and C# type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TalkingDataGA); }
		}

		/// <summary>
		/// The only constructor wraps a handle that already exists, with ownership as transfer
		/// says, so code outside the assembly cannot create one with new.
		/// </summary>
		internal TalkingDataGA(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Zero means not looked up yet: the first GetDeviceId call fetches the ID and later calls
		/// reuse it.
		/// </summary>
		static IntPtr id_getDeviceId_Landroid_content_Context_;
		[global::Android.Runtime.RegisterAttribute("getDeviceId", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static string GetDeviceId(global::Android.Content.Context p0)
		{
			if (id_getDeviceId_Landroid_content_Context_ == IntPtr.Zero)
				id_getDeviceId_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getDeviceId", "(Landroid/content/Context;)Ljava/lang/String;");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef hands the returned local string reference to GetString, which
			// converts it and takes over releasing it.
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getDeviceId_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void Init(global::Android.Content.Context p0, string p1, string p2)
		{
			if (id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
			// The Java strings are made as local references before the call and deleted only after
			// it, since Java reads them during the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue[] __args = new JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallStaticVoidMethod (class_ref, id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		static IntPtr id_onEvent_Ljava_lang_String_Ljava_util_Map_;
		[global::Android.Runtime.RegisterAttribute("onEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static void OnEvent(string p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
		{
			if (id_onEvent_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_onEvent_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "onEvent", "(Ljava/lang/String;Ljava/util/Map;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The C# dictionary becomes a local Java map handle, deleted after the call just like
			// the string.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p1);
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_onEvent_Ljava_lang_String_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_onPause_Landroid_app_Activity_;
		[global::Android.Runtime.RegisterAttribute("onPause", "(Landroid/app/Activity;)V", "")]
		public static void OnPause(global::Android.App.Activity p0)
		{
			if (id_onPause_Landroid_app_Activity_ == IntPtr.Zero)
				id_onPause_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onPause", "(Landroid/app/Activity;)V");
			// The activity goes in as its existing handle, so no local reference is made and
			// nothing is deleted afterwards; OnResume below works the same way.
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_onPause_Landroid_app_Activity_, __args);
		}

		static IntPtr id_onResume_Landroid_app_Activity_;
		[global::Android.Runtime.RegisterAttribute("onResume", "(Landroid/app/Activity;)V", "")]
		public static void OnResume(global::Android.App.Activity p0)
		{
			if (id_onResume_Landroid_app_Activity_ == IntPtr.Zero)
				id_onResume_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onResume", "(Landroid/app/Activity;)V");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_onResume_Landroid_app_Activity_, __args);
		}
	}
}
