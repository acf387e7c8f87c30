/*
 * Exposes a Java exception parser class to C# through JNI, with a managed wrapper for each Java
 * method and a static native callback that lets Java reach managed overrides of that method.
 * Method IDs and callback delegates are looked up lazily and cached in static fields shared by
 * every instance, all resolved against the class handle from class_ref. Each wrapper makes a
 * virtual JNI call when the runtime type is exactly this class, and a nonvirtual call otherwise.
 * The nonvirtual call lets a managed override that calls base run the Java implementation instead
 * of re-entering itself. String and collection arguments become local JNI references before a call
 * and are deleted after it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/StandardExceptionParser", DoNotGenerateAcw=true)]
	public class StandardExceptionParser : global::Java.Lang.Object, global::Com.Google.Analytics.Tracking.Android.IExceptionParser {
		/// <summary>
		/// Cached Java class reference, filled in on the first read of class_ref and shared by all
		/// instances.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass does a lookup only while java_class_handle is still zero; after that
				// it reuses the stored handle.
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/StandardExceptionParser", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// Together with ThresholdType, this gives the wrappers the Java class to call through when
		/// a managed subclass needs the nonvirtual path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Compared with GetType() in each wrapper: equality means no managed subclass is involved,
		/// so a plain virtual call is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (StandardExceptionParser); }
		}
		
		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this object takes over ownership
		/// of that reference.
		/// </summary>
		protected StandardExceptionParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID, looked up once on the first construction of this exact class and
		/// then reused.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_util_Collection_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/constructor[@name='StandardExceptionParser' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Collection&lt;java.lang.String&gt;']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/util/Collection;)V", "")]
		public unsafe StandardExceptionParser (global::Android.Content.Context p0, global::System.Collections.Generic.ICollection<string> p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object exists first and its managed peer is
			// being built, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;
			
			// Local Java collection copy of p1; both construction paths below delete it once the
			// Java object holds it.
			IntPtr native_p1 = JavaCollection<string>.ToLocalJniHandle (p1);
			// A managed subclass needs a Java object of its own registered Java type, so
			// CreateInstance builds that type instead of this class.
			if (GetType () != typeof (StandardExceptionParser)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "(Landroid/content/Context;Ljava/util/Collection;)V", new JValue (p0), new JValue (native_p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p1);
				return;
			}

			// The constructor ID is fetched only on this path, because the subclass path above
			// resolves its constructor through CreateInstance.
			if (id_ctor_Landroid_content_Context_Ljava_util_Collection_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/util/Collection;)V");
			// TransferLocalRef hands the new local reference to this object, which then owns it.
			SetHandle (
					global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor_Landroid_content_Context_Ljava_util_Collection_, new JValue (p0), new JValue (native_p1)),
					JniHandleOwnership.TransferLocalRef);
			
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached Java method ID and callback delegate, both created on first use and shared by all
		/// instances.
		/// </summary>
		static IntPtr id_getBestStackTraceElement_Ljava_lang_Throwable_;
		static Delegate cb_getBestStackTraceElement_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute below; it builds the callback delegate once, then
		/// returns the cached one.
		/// </summary>
		static Delegate GetGetBestStackTraceElement_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getBestStackTraceElement_Ljava_lang_Throwable_ == null)
				cb_getBestStackTraceElement_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBestStackTraceElement_Ljava_lang_Throwable_);
			return cb_getBestStackTraceElement_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Entry point when Java calls the method. Both handles are wrapped without taking
		/// ownership, and the virtual call runs any managed override. The result is returned as a
		/// new local reference for Java.
		/// </summary>
		static IntPtr n_GetBestStackTraceElement_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetBestStackTraceElement (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getBestStackTraceElement' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("getBestStackTraceElement", "(Ljava/lang/Throwable;)Ljava/lang/StackTraceElement;", "GetGetBestStackTraceElement_Ljava_lang_Throwable_Handler")]
		protected virtual unsafe global::Java.Lang.StackTraceElement GetBestStackTraceElement (global::Java.Lang.Throwable p0)
		{
			// Method ID is resolved on the first call and reused for every later call.
			if (id_getBestStackTraceElement_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getBestStackTraceElement_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getBestStackTraceElement", "(Ljava/lang/Throwable;)Ljava/lang/StackTraceElement;");
			// Virtual dispatch for the exact class, otherwise nonvirtual through ThresholdClass.
			// The returned local reference is given to the wrapper object.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.StackTraceElement> (JNIEnv.CallObjectMethod  (Handle, id_getBestStackTraceElement_Ljava_lang_Throwable_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.StackTraceElement> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getBestStackTraceElement_Ljava_lang_Throwable_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same caching pattern as above, for the Java getCause method.
		/// </summary>
		static IntPtr id_getCause_Ljava_lang_Throwable_;
		static Delegate cb_getCause_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetGetCause_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getCause_Ljava_lang_Throwable_ == null)
				cb_getCause_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCause_Ljava_lang_Throwable_);
			return cb_getCause_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Java callback: wraps both handles without ownership and hands the managed result back as
		/// a local reference.
		/// </summary>
		static IntPtr n_GetCause_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCause (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getCause' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("getCause", "(Ljava/lang/Throwable;)Ljava/lang/Throwable;", "GetGetCause_Ljava_lang_Throwable_Handler")]
		protected virtual unsafe global::Java.Lang.Throwable GetCause (global::Java.Lang.Throwable p0)
		{
			if (id_getCause_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getCause_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getCause", "(Ljava/lang/Throwable;)Ljava/lang/Throwable;");
			// Chooses virtual or nonvirtual dispatch by the same rule as GetBestStackTraceElement.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (JNIEnv.CallObjectMethod  (Handle, id_getCause_Ljava_lang_Throwable_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getCause_Ljava_lang_Throwable_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached ID and delegate for the two-argument getDescription overload, which is distinct
		/// from the three-argument one below.
		/// </summary>
		static IntPtr id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		static Delegate cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static IntPtr n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser> (native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string argument is copied into a managed string without taking ownership of
			// the reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			// NewString creates a local Java string reference, which goes back to the Java caller
			// as the return value.
			IntPtr __ret = JNIEnv.NewString (__this.GetDescription (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getDescription' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;", "GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public virtual unsafe string GetDescription (string p0, global::Java.Lang.Throwable p1)
		{
			if (id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;");
			// Temporary Java copy of p0 used as the call argument, deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret;
			// GetString with TransferLocalRef turns the returned Java string into a managed string
			// and takes ownership of that local reference.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			// Releases the temporary argument string from either branch so local references don't
			// pile up across repeated calls.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached ID and delegate for the three-argument getDescription overload, which has a
		/// separate JNI signature.
		/// </summary>
		static IntPtr id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_;
		static Delegate cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_Handler ()
		{
			if (cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ == null)
				cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_);
			return cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_;
		}

		static IntPtr n_GetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.StackTraceElement p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.StackTraceElement> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The third argument is copied from a Java string into a managed string before the
			// managed overload is called.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetDescription (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getDescription' and count(parameter)=3 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.StackTraceElement'] and parameter[3][@type='java.lang.String']]"
		[Register ("getDescription", "(Ljava/lang/Throwable;Ljava/lang/StackTraceElement;Ljava/lang/String;)Ljava/lang/String;", "GetGetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_Handler")]
		protected virtual unsafe string GetDescription (global::Java.Lang.Throwable p0, global::Java.Lang.StackTraceElement p1, string p2)
		{
			if (id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ == IntPtr.Zero)
				id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getDescription", "(Ljava/lang/Throwable;Ljava/lang/StackTraceElement;Ljava/lang/String;)Ljava/lang/String;");
			// Java copy of p2, passed as the third call argument and deleted after the call.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			string __ret;
			// Picks virtual or nonvirtual dispatch, as the other wrappers do, so a managed
			// override of this overload can reach the Java base version.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Cached ID and delegate for setIncludedPackages, shared by all instances.
		/// </summary>
		static IntPtr id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_;
		static Delegate cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetSetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_Handler ()
		{
			if (cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ == null)
				cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_);
			return cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_;
		}

		static void n_SetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Presents the Java collection as an ICollection<string> without taking ownership of
			// its reference.
			global::System.Collections.Generic.ICollection<string> p1 = JavaCollection<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetIncludedPackages (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='setIncludedPackages' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Collection&lt;java.lang.String&gt;']]"
		[Register ("setIncludedPackages", "(Landroid/content/Context;Ljava/util/Collection;)V", "GetSetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_Handler")]
		public virtual unsafe void SetIncludedPackages (global::Android.Content.Context p0, global::System.Collections.Generic.ICollection<string> p1)
		{
			if (id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ == IntPtr.Zero)
				id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "setIncludedPackages", "(Landroid/content/Context;Ljava/util/Collection;)V");
			// The managed collection is copied into a local Java collection before the void call
			// and deleted afterwards.
			IntPtr native_p1 = JavaCollection<string>.ToLocalJniHandle (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}
}
