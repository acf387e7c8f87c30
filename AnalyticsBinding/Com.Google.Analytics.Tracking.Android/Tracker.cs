/*
 * Lets managed code drive the Java class com/google/analytics/tracking/android/Tracker and its
 * nested SimpleModel through JNI, and lets Java call back into managed subclasses that override
 * their members. Each Java method is reached by two paths. The managed member looks up and caches
 * a JNI method ID, converts its arguments into Java references and calls the Java object. The
 * static n_ handler, reached through a cached delegate whose getter is named in the Register
 * attribute, turns JNI arguments back into managed values and calls the managed virtual member.
 * Class handles, method IDs and delegates are static fields filled on first use and then shared by
 * every instance. Strings and maps created for a call are local references that are deleted once
 * the Java call returns.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Com.Google.Analytics.Tracking.Android
{
    /// <summary>
    /// Register binds this managed type to the named Java class, so wrappers returned from JNI for
    /// that class are typed as Tracker; DoNotGenerateAcw tells the build not to produce a Java
    /// callable wrapper for Tracker itself, so the Java class is used exactly as it exists.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/analytics/tracking/android/Tracker", DoNotGenerateAcw=true)]
    public class Tracker : global::Java.Lang.Object {
		/// <summary>
		/// Holds the resolved JNI class reference; JNIEnv.FindClass writes it through the ref
		/// argument. The new modifier hides the base class field of the same name, so Tracker keeps
		/// a handle of its own instead of sharing one with Java.Lang.Object.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first access and afterwards returns the handle already stored
		/// in java_class_handle, so every GetMethodID call below resolves against the same class
		/// object.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Tracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose method bodies the non-virtual calls below target when the managed
		/// object is a subclass; here it is Tracker's own Java class, taken from class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member. Equal means the object is exactly Tracker and
		/// plain virtual JNI dispatch is used; any other type means a managed subclass, which takes
		/// the non-virtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Tracker); }
		}

		/// <summary>
		/// Used when JNI hands a Tracker reference to managed code: the wrapper adopts
		/// javaReference as transfer says, either taking over a local reference or reading one it
		/// does not own. This is the only constructor in the class and it is protected, so Tracker
		/// instances reach managed code from the Java side.
		/// </summary>
		protected Tracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the getAppId connector, null until first requested. Holding it in a
		/// static field keeps the delegate reachable, so the garbage collector cannot reclaim it
		/// while native code still holds the function pointer.
		/// </summary>
		static Delegate cb_getAppId;
		/// <summary>
		/// Connector named in the AppId getter's Register attribute; the runtime asks for it when a
		/// managed subclass overrides AppId. JNINativeWrapper.CreateDelegate wraps n_GetAppId so
		/// managed exceptions are caught at the JNI boundary instead of unwinding through Java
		/// frames.
		/// </summary>
		static Delegate GetGetAppIdHandler ()
		{
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppId);
			return cb_getAppId;
		}

		/// <summary>
		/// Entry point when Java calls getAppId on an object whose managed type overrides AppId.
		/// native__this is borrowed from the JVM, so DoNotTransfer leaves its ownership with the
		/// caller; the result returns as a new Java string local reference, which the JVM owns from
		/// then on.
		/// </summary>
		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppId);
		}

		/// <summary>
		/// Cached delegate for the setAppId connector, built on first request by the method below.
		/// </summary>
		static Delegate cb_setAppId_Ljava_lang_String_;
		/// <summary>
		/// Connector named in the AppId setter's Register attribute; the null check means
		/// CreateDelegate runs only once, no matter how many instances or calls follow.
		/// </summary>
		static Delegate GetSetAppId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppId_Ljava_lang_String_ == null)
				cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppId_Ljava_lang_String_);
			return cb_setAppId_Ljava_lang_String_;
		}

		/// <summary>
		/// Called when Java invokes setAppId on a managed subclass. The string argument is
		/// borrowed, so it is read with DoNotTransfer and not freed here; the value is then
		/// assigned through the managed AppId setter, so any override sees writes that start on the
		/// Java side.
		/// </summary>
		static void n_SetAppId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppId = p0;
		}

		/// <summary>
		/// JNI method ID for getAppId, resolved on first read of AppId and shared by all instances;
		/// IntPtr.Zero means not yet resolved.
		/// </summary>
		static IntPtr id_getAppId;
		/// <summary>
		/// Method ID for setAppId, resolved separately from the getter's, so a program that only
		/// reads AppId never resolves it.
		/// </summary>
		static IntPtr id_setAppId_Ljava_lang_String_;
		/// <summary>
		/// The getter hands the returned local reference to GetString with TransferLocalRef, which
		/// converts it to a managed string and releases the reference; the setter wraps the value
		/// in a temporary Java string that lives only for the call.
		/// </summary>
		public virtual unsafe string AppId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getAppId' and count(parameter)=0]"
			[Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				// The descriptor ()Ljava/lang/String; means no arguments and a java.lang.String
				// result; if it does not match the Java method exactly, GetMethodID cannot find it
				// and the property cannot be read.
				if (id_getAppId == IntPtr.Zero)
					id_getAppId = JNIEnv.GetMethodID (class_ref, "getAppId", "()Ljava/lang/String;");
				// For an exact Tracker, CallObjectMethod dispatches virtually. For a managed
				// subclass, virtual dispatch would reach the subclass's Java override, which
				// forwards to n_GetAppId and the managed override, so the non-virtual call pins
				// Tracker's own Java body and lets a base call from an override finish.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getAppId), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAppId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
			set {
				// Descriptor (Ljava/lang/String;)V: one String argument and a void result.
				if (id_setAppId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppId", "(Ljava/lang/String;)V");
				// NewString creates a JNI local reference. Each thread's native frame holds a
				// limited number of these, so every one made here is matched by the delete further
				// down.
				IntPtr native_value = JNIEnv.NewString (value);
				// Same exact-type test as the getter; a managed subclass goes to Tracker's Java
				// setAppId directly, not through its own override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAppId_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppId_Ljava_lang_String_, new JValue (native_value));
				// Deleted only after the Java call has returned; deleting it earlier would pass
				// Java a reference that no longer exists.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for the getAppInstallerId connector, null until the runtime first asks
		/// for it.
		/// </summary>
		static Delegate cb_getAppInstallerId;
		/// <summary>
		/// Builds the delegate on first use and reuses it afterwards; two threads racing here would
		/// each create an equivalent delegate and the later store replaces the earlier.
		/// </summary>
		static Delegate GetGetAppInstallerIdHandler ()
		{
			if (cb_getAppInstallerId == null)
				cb_getAppInstallerId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppInstallerId);
			return cb_getAppInstallerId;
		}

		/// <summary>
		/// Java-to-managed path for getAppInstallerId: the managed property value, possibly from an
		/// override, becomes a new Java string local reference returned to the caller.
		/// </summary>
		static IntPtr n_GetAppInstallerId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppInstallerId);
		}

		/// <summary>
		/// Cached delegate for the setAppInstallerId connector.
		/// </summary>
		static Delegate cb_setAppInstallerId_Ljava_lang_String_;
		/// <summary>
		/// Connector named by the AppInstallerId setter's Register attribute, created once like the
		/// getter's.
		/// </summary>
		static Delegate GetSetAppInstallerId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppInstallerId_Ljava_lang_String_ == null)
				cb_setAppInstallerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppInstallerId_Ljava_lang_String_);
			return cb_setAppInstallerId_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed Java string with DoNotTransfer and assigns it through the managed
		/// setter, so an override of AppInstallerId also sees values written from Java.
		/// </summary>
		static void n_SetAppInstallerId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppInstallerId = p0;
		}

		/// <summary>
		/// Method ID for getAppInstallerId; IntPtr.Zero until the getter first runs.
		/// </summary>
		static IntPtr id_getAppInstallerId;
		/// <summary>
		/// Method ID for setAppInstallerId, resolved independently of the getter's.
		/// </summary>
		static IntPtr id_setAppInstallerId_Ljava_lang_String_;
		/// <summary>
		/// Follows the same pattern as AppId: the getter converts and releases the returned string
		/// reference, and the setter creates one temporary Java string per assignment.
		/// </summary>
		public virtual unsafe string AppInstallerId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getAppInstallerId' and count(parameter)=0]"
			[Register ("getAppInstallerId", "()Ljava/lang/String;", "GetGetAppInstallerIdHandler")]
			get {
				// Resolved against class_ref with the String-returning descriptor; after the first
				// call this check is a single comparison with IntPtr.Zero.
				if (id_getAppInstallerId == IntPtr.Zero)
					id_getAppInstallerId = JNIEnv.GetMethodID (class_ref, "getAppInstallerId", "()Ljava/lang/String;");
				// An exact Tracker uses virtual dispatch; any managed subclass calls Tracker's
				// Java body non-virtually, so an override calling the base property does not
				// recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppInstallerId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getAppInstallerId), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAppInstallerId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAppInstallerId", "(Ljava/lang/String;)V", "GetSetAppInstallerId_Ljava_lang_String_Handler")]
			set {
				// Descriptor (Ljava/lang/String;)V; the ID is stored once and then reused for
				// every assignment on every instance.
				if (id_setAppInstallerId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppInstallerId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppInstallerId", "(Ljava/lang/String;)V");
				// Temporary Java string for the new value; it must be freed after the call below.
				IntPtr native_value = JNIEnv.NewString (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAppInstallerId_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppInstallerId_Ljava_lang_String_, new JValue (native_value));
				// Frees the temporary string once the call has returned, whichever dispatch branch
				// ran.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for the getExceptionParser connector.
		/// </summary>
		static Delegate cb_getExceptionParser;
		/// <summary>
		/// Connector named in the ExceptionParser getter's Register attribute; it wraps
		/// n_GetExceptionParser on first request.
		/// </summary>
		static Delegate GetGetExceptionParserHandler ()
		{
			if (cb_getExceptionParser == null)
				cb_getExceptionParser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionParser);
			return cb_getExceptionParser;
		}

		/// <summary>
		/// Returns the managed ExceptionParser to Java: ToLocalJniHandle yields a new local
		/// reference for the object's Java peer, which the JVM caller then owns.
		/// </summary>
		static IntPtr n_GetExceptionParser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExceptionParser);
		}

		/// <summary>
		/// Cached delegate for the setExceptionParser connector.
		/// </summary>
		static Delegate cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		/// <summary>
		/// Connector named in the ExceptionParser setter's Register attribute.
		/// </summary>
		static Delegate GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler ()
		{
			if (cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == null)
				cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_);
			return cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		}

		/// <summary>
		/// The parser argument is a borrowed handle; GetObject with DoNotTransfer finds or creates
		/// a managed IExceptionParser wrapper without taking ownership of the reference.
		/// </summary>
		static void n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Analytics.Tracking.Android.IExceptionParser p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExceptionParser = p0;
		}

		/// <summary>
		/// Method ID for getExceptionParser, resolved on first read.
		/// </summary>
		static IntPtr id_getExceptionParser;
		/// <summary>
		/// Method ID for setExceptionParser, resolved on first write.
		/// </summary>
		static IntPtr id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		/// <summary>
		/// Exposes the Java ExceptionParser as the managed interface IExceptionParser. Unlike the
		/// string properties, the setter passes the object itself to JValue, which uses the
		/// wrapper's existing handle, so no temporary reference is made or deleted.
		/// </summary>
		public virtual unsafe global::Com.Google.Analytics.Tracking.Android.IExceptionParser ExceptionParser {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getExceptionParser' and count(parameter)=0]"
			[Register ("getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;", "GetGetExceptionParserHandler")]
			get {
				// Descriptor ()Lcom/google/analytics/tracking/android/ExceptionParser; returns an
				// object of the ExceptionParser type, which is what the managed interface wraps.
				if (id_getExceptionParser == IntPtr.Zero)
					id_getExceptionParser = JNIEnv.GetMethodID (class_ref, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;");
				// GetObject with TransferLocalRef takes over the returned local reference while
				// producing the managed wrapper, so no separate delete is needed.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallObjectMethod  (Handle, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setExceptionParser' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.ExceptionParser']]"
			[Register ("setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V", "GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler")]
			set {
				// Descriptor (Lcom/google/analytics/tracking/android/ExceptionParser;)V: one
				// ExceptionParser argument, void result.
				if (id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == IntPtr.Zero)
					id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNIEnv.GetMethodID (class_ref, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V");
				// There is no DeleteLocalRef after this branch because the value's handle belongs
				// to its managed wrapper, not to this call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
			}
		}

		/// <summary>
		/// Cached delegate for the isAnonymizeIpEnabled connector; its Func&lt;IntPtr, IntPtr,
		/// bool&gt; shape mirrors the JNI call: env, this, boolean result.
		/// </summary>
		static Delegate cb_isAnonymizeIpEnabled;
		/// <summary>
		/// Connector named by the IsAnonymizeIpEnabled getter's Register attribute; created once.
		/// </summary>
		static Delegate GetIsAnonymizeIpEnabledHandler ()
		{
			if (cb_isAnonymizeIpEnabled == null)
				cb_isAnonymizeIpEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAnonymizeIpEnabled);
			return cb_isAnonymizeIpEnabled;
		}

		/// <summary>
		/// Returns the managed property value directly, since a JNI boolean needs no reference
		/// handling.
		/// </summary>
		static bool n_IsAnonymizeIpEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAnonymizeIpEnabled;
		}

		/// <summary>
		/// Method ID for isAnonymizeIpEnabled; this property has only a getter, so there is no
		/// paired setter ID.
		/// </summary>
		static IntPtr id_isAnonymizeIpEnabled;
		/// <summary>
		/// Read-only in this binding; writing the flag goes through the separate SetAnonymizeIp
		/// method further down.
		/// </summary>
		public virtual unsafe bool IsAnonymizeIpEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='isAnonymizeIpEnabled' and count(parameter)=0]"
			[Register ("isAnonymizeIpEnabled", "()Z", "GetIsAnonymizeIpEnabledHandler")]
			get {
				// Descriptor ()Z: no arguments and a boolean result, Z being the JNI code for
				// boolean.
				if (id_isAnonymizeIpEnabled == IntPtr.Zero)
					id_isAnonymizeIpEnabled = JNIEnv.GetMethodID (class_ref, "isAnonymizeIpEnabled", "()Z");
				// The result is primitive, so CallBooleanMethod returns the value itself and there
				// is nothing to release.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isAnonymizeIpEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_isAnonymizeIpEnabled);
			}
		}

		/// <summary>
		/// Cached delegate for the getSampleRate connector; its Func returns double, matching the D
		/// result code.
		/// </summary>
		static Delegate cb_getSampleRate;
		/// <summary>
		/// Connector named in the SampleRate getter's Register attribute.
		/// </summary>
		static Delegate GetGetSampleRateHandler ()
		{
			if (cb_getSampleRate == null)
				cb_getSampleRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetSampleRate);
			return cb_getSampleRate;
		}

		/// <summary>
		/// Returns the managed SampleRate value, possibly from an override, straight to Java as a
		/// primitive double.
		/// </summary>
		static double n_GetSampleRate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleRate;
		}

		/// <summary>
		/// Cached delegate for the setSampleRate connector.
		/// </summary>
		static Delegate cb_setSampleRate_D;
		/// <summary>
		/// Connector named in the SampleRate setter's Register attribute; the Action takes a double
		/// as its third argument.
		/// </summary>
		static Delegate GetSetSampleRate_DHandler ()
		{
			if (cb_setSampleRate_D == null)
				cb_setSampleRate_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetSampleRate_D);
			return cb_setSampleRate_D;
		}

		/// <summary>
		/// The double arrives by value, so only the target object needs unwrapping before the
		/// managed setter runs.
		/// </summary>
		static void n_SetSampleRate_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleRate = p0;
		}

		/// <summary>
		/// Method ID for getSampleRate, descriptor ()D, where D is the JNI code for double.
		/// </summary>
		static IntPtr id_getSampleRate;
		/// <summary>
		/// Method ID for setSampleRate, descriptor (D)V.
		/// </summary>
		static IntPtr id_setSampleRate_D;
		/// <summary>
		/// Passes doubles straight between managed code and Java with no range check here, so any
		/// double, including NaN or a negative value, reaches Java's setSampleRate unchanged.
		/// </summary>
		public virtual unsafe double SampleRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getSampleRate' and count(parameter)=0]"
			[Register ("getSampleRate", "()D", "GetGetSampleRateHandler")]
			get {
				// Resolved once; each read after that is a single JNI call with no allocation.
				if (id_getSampleRate == IntPtr.Zero)
					id_getSampleRate = JNIEnv.GetMethodID (class_ref, "getSampleRate", "()D");
				// A primitive double result needs no conversion or release, in either dispatch
				// branch.
				if (GetType () == ThresholdType)
					return JNIEnv.CallDoubleMethod  (Handle, id_getSampleRate);
				else
					return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, id_getSampleRate);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setSampleRate' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setSampleRate", "(D)V", "GetSetSampleRate_DHandler")]
			set {
				// Descriptor (D)V: one double argument, void result.
				if (id_setSampleRate_D == IntPtr.Zero)
					id_setSampleRate_D = JNIEnv.GetMethodID (class_ref, "setSampleRate", "(D)V");
				// new JValue(value) carries the double as a primitive JNI value; no local
				// reference is involved, so nothing is deleted afterwards.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSampleRate_D, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setSampleRate_D, new JValue (value));
			}
		}

		/// <summary>
		/// Cached delegate for the getTrackingId connector.
		/// </summary>
		static Delegate cb_getTrackingId;
		/// <summary>
		/// Connector named in the TrackingId getter's Register attribute.
		/// </summary>
		static Delegate GetGetTrackingIdHandler ()
		{
			if (cb_getTrackingId == null)
				cb_getTrackingId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackingId);
			return cb_getTrackingId;
		}

		/// <summary>
		/// Converts the managed TrackingId into a new Java string local reference for the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetTrackingId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TrackingId);
		}

		/// <summary>
		/// Method ID for getTrackingId; there is no setter ID because only the getter is bound.
		/// </summary>
		static IntPtr id_getTrackingId;
		/// <summary>
		/// Read-only: only getTrackingId is bound here, so neither managed code nor Java can assign
		/// the value through this property.
		/// </summary>
		public virtual unsafe string TrackingId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getTrackingId' and count(parameter)=0]"
			[Register ("getTrackingId", "()Ljava/lang/String;", "GetGetTrackingIdHandler")]
			get {
				// Descriptor ()Ljava/lang/String; with no arguments.
				if (id_getTrackingId == IntPtr.Zero)
					id_getTrackingId = JNIEnv.GetMethodID (class_ref, "getTrackingId", "()Ljava/lang/String;");
				// The returned string reference is consumed by GetString with TransferLocalRef in
				// both branches.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTrackingId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getTrackingId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the isUseSecure connector.
		/// </summary>
		static Delegate cb_isUseSecure;
		/// <summary>
		/// Connector named in the UseSecure getter's Register attribute.
		/// </summary>
		static Delegate GetIsUseSecureHandler ()
		{
			if (cb_isUseSecure == null)
				cb_isUseSecure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUseSecure);
			return cb_isUseSecure;
		}

		/// <summary>
		/// Returns the managed UseSecure value to Java as a primitive boolean.
		/// </summary>
		static bool n_IsUseSecure (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UseSecure;
		}

		/// <summary>
		/// Cached delegate for the setUseSecure connector.
		/// </summary>
		static Delegate cb_setUseSecure_Z;
		/// <summary>
		/// Connector named in the UseSecure setter's Register attribute; the Action's bool argument
		/// matches Z in (Z)V.
		/// </summary>
		static Delegate GetSetUseSecure_ZHandler ()
		{
			if (cb_setUseSecure_Z == null)
				cb_setUseSecure_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUseSecure_Z);
			return cb_setUseSecure_Z;
		}

		/// <summary>
		/// The boolean arrives by value and is assigned through the managed setter, so overrides
		/// see writes that start in Java.
		/// </summary>
		static void n_SetUseSecure_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.UseSecure = p0;
		}

		/// <summary>
		/// Method ID for isUseSecure. The Java getter uses the is prefix while the managed property
		/// is just UseSecure, so the two names differ.
		/// </summary>
		static IntPtr id_isUseSecure;
		/// <summary>
		/// Method ID for setUseSecure.
		/// </summary>
		static IntPtr id_setUseSecure_Z;
		/// <summary>
		/// Boolean property whose two directions both pass the value as a primitive, so neither
		/// side creates or frees a reference.
		/// </summary>
		public virtual unsafe bool UseSecure {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='isUseSecure' and count(parameter)=0]"
			[Register ("isUseSecure", "()Z", "GetIsUseSecureHandler")]
			get {
				// Descriptor ()Z for the getter; the setter below resolves (Z)V.
				if (id_isUseSecure == IntPtr.Zero)
					id_isUseSecure = JNIEnv.GetMethodID (class_ref, "isUseSecure", "()Z");
				// Exact Tracker dispatches virtually; a subclass reaches Tracker's own Java
				// isUseSecure.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isUseSecure);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_isUseSecure);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setUseSecure' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUseSecure", "(Z)V", "GetSetUseSecure_ZHandler")]
			set {
				// Descriptor (Z)V: one boolean argument, void result.
				if (id_setUseSecure_Z == IntPtr.Zero)
					id_setUseSecure_Z = JNIEnv.GetMethodID (class_ref, "setUseSecure", "(Z)V");
				// Primitive argument in both branches, so no cleanup follows.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUseSecure_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setUseSecure_Z, new JValue (value));
			}
		}

		/// <summary>
		/// Cached delegate for the close connector; the Action&lt;IntPtr, IntPtr&gt; shape takes
		/// only env and this.
		/// </summary>
		static Delegate cb_close;
		/// <summary>
		/// Connector named in Close's Register attribute; created once.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Called when Java invokes close on a managed subclass; forwards to the managed Close,
		/// which may be overridden.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		/// <summary>
		/// Method ID for close, resolved on the first Close call.
		/// </summary>
		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Descriptor ()V: no arguments, no result.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			// Even with no arguments, the dispatch choice matters: a managed override of Close
			// that calls the base method lands here with a subclass type and takes the non-virtual
			// branch, reaching Tracker's Java close instead of its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_close);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_close);
		}

		/// <summary>
		/// Cached delegate for the constructEvent connector; the Func has six IntPtr inputs (env,
		/// this, three strings, one Long) and an IntPtr result for the returned map.
		/// </summary>
		static Delegate cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		/// <summary>
		/// Connector named in ConstructEvent's Register attribute; created once and reused.
		/// </summary>
		static Delegate GetConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
			return cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Converts three borrowed strings and a borrowed java.lang.Long, calls the managed
		/// ConstructEvent, and turns the resulting dictionary into a Java map for the caller.
		/// </summary>
		static IntPtr n_ConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The boxed Long is wrapped with GetObject, not unboxed, because the Java parameter is
			// the object type java.lang.Long.
			global::Java.Lang.Long p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p3, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a Java Map local reference from the managed dictionary;
			// the JVM owns that reference once this method returns.
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructEvent (p0, p1, p2, p3));
			return __ret;
		}

		/// <summary>
		/// Method ID for constructEvent, resolved on first call.
		/// </summary>
		static IntPtr id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructEvent' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Long']]"
		[Register ("constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;", "GetConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			// The descriptor lists four arguments (String, String, String, Long) and a
			// java.util.Map result, so the fourth argument must be a boxed Java.Lang.Long rather
			// than a C# long.
			if (id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;");
			// Three strings each get a temporary local reference; the Long argument is already a
			// Java object and is passed by its own handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// FromJniHandle with TransferLocalRef wraps the returned Map as IDictionary<string,
			// string> and takes over its local reference.
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			// Three deletes match the three NewString calls above; the Long is not deleted because
			// this method did not create its reference.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the constructException connector; its Func takes a bool after the
		/// string slot, matching Z in the descriptor.
		/// </summary>
		static Delegate cb_constructException_Ljava_lang_String_Z;
		/// <summary>
		/// Connector named in ConstructException's Register attribute.
		/// </summary>
		static Delegate GetConstructException_Ljava_lang_String_ZHandler ()
		{
			if (cb_constructException_Ljava_lang_String_Z == null)
				cb_constructException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ConstructException_Ljava_lang_String_Z);
			return cb_constructException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Reads the borrowed string, passes the boolean through unchanged, and returns the managed
		/// result as a Java Map local reference.
		/// </summary>
		static IntPtr n_ConstructException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructException (p0, p1));
			return __ret;
		}

		/// <summary>
		/// Method ID for constructException with the String and boolean descriptor.
		/// </summary>
		static IntPtr id_constructException_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("constructException", "(Ljava/lang/String;Z)Ljava/util/Map;", "GetConstructException_Ljava_lang_String_ZHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructException (string p0, bool p1)
		{
			// Descriptor (Ljava/lang/String;Z)Ljava/util/Map;: a String, a boolean, and a Map
			// result.
			if (id_constructException_Ljava_lang_String_Z == IntPtr.Zero)
				id_constructException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "constructException", "(Ljava/lang/String;Z)Ljava/util/Map;");
			// Only the string needs a temporary reference; the boolean goes as a primitive JValue.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// Both branches wrap the returned Map and take over its reference before the temporary
			// string is released.
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_constructException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			// Frees the only temporary this call created.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the constructRawException connector; its shape is env, this, string,
		/// Throwable, boolean, with a map result.
		/// </summary>
		static Delegate cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		/// <summary>
		/// Connector named in ConstructRawException's Register attribute.
		/// </summary>
		static Delegate GetConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Entry point for Java calls of constructRawException on a managed subclass; converts all
		/// three arguments before calling the managed method.
		/// </summary>
		static IntPtr n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Throwable is a borrowed Java handle wrapped as Java.Lang.Throwable, a Java
			// object wrapper, not a .NET exception.
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The returned dictionary becomes a new Java Map local reference owned by the JVM
			// caller.
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructRawException (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// Method ID for constructRawException.
		/// </summary>
		static IntPtr id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructRawException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='boolean']]"
		[Register ("constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;", "GetConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructRawException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			// Descriptor (Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;: a String, a
			// Throwable and a boolean, returning a Map.
			if (id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;");
			// Only the string is converted; the Throwable is passed by its existing handle and the
			// boolean as a primitive.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// Exact Tracker uses virtual dispatch; a subclass calls Tracker's Java body so a base
			// call from its override does not loop.
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			// Deletes the temporary string once; the Throwable's reference is owned by its wrapper
			// and is left alone.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the constructSocial connector; three string slots plus env and this,
		/// with an IntPtr map result.
		/// </summary>
		static Delegate cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Connector named in ConstructSocial's Register attribute.
		/// </summary>
		static Delegate GetConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads three borrowed strings with DoNotTransfer, calls the managed ConstructSocial, and
		/// returns its dictionary as a Java Map.
		/// </summary>
		static IntPtr n_ConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructSocial (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// Method ID for constructSocial.
		/// </summary>
		static IntPtr id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructSocial' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("constructSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;", "GetConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructSocial (string p0, string p1, string p2)
		{
			// Descriptor with three String arguments and a java.util.Map result.
			if (id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "constructSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;");
			// Each of the three strings gets its own temporary reference, freed in the same order
			// after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// The returned Map's local reference passes to the dictionary wrapper through
			// TransferLocalRef.
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			// Three deletes, one per NewString above.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the constructTiming connector; the long slot matches J in the
		/// descriptor, so the second argument crosses JNI as a primitive 64-bit value.
		/// </summary>
		static Delegate cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Connector named in ConstructTiming's Register attribute.
		/// </summary>
		static Delegate GetConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr>) n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Only the three string slots need conversion; the long argument is already a value and is
		/// passed to the managed method as is.
		/// </summary>
		static IntPtr n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a Java Map local reference owned by the caller.
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTiming (p0, p1, p2, p3));
			return __ret;
		}

		/// <summary>
		/// Method ID for constructTiming.
		/// </summary>
		static IntPtr id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructTiming' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;", "GetConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructTiming (string p0, long p1, string p2, string p3)
		{
			// The descriptor reads String, J (long), String, String, returning Map. For example,
			// ConstructTiming("a", 250, "b", "c") makes three string references and passes 250 as
			// a jlong between them.
			if (id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;");
			// Temporaries exist for the first, third and fourth arguments only, since the second
			// is primitive.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// Argument order in the JValue list must match the descriptor exactly: string, long,
			// string, string.
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
			// Three deletes for the three strings; the long needed none.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the constructTransaction connector; one object argument and a map
		/// result.
		/// </summary>
		static Delegate cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		/// <summary>
		/// Connector named in ConstructTransaction's Register attribute.
		/// </summary>
		static Delegate GetConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Wraps the borrowed Transaction handle as a managed Transaction with DoNotTransfer, then
		/// converts the managed result to a Java Map.
		/// </summary>
		static IntPtr n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Analytics.Tracking.Android.Transaction p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTransaction (p0));
			return __ret;
		}

		/// <summary>
		/// Method ID for constructTransaction.
		/// </summary>
		static IntPtr id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructTransaction' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction']]"
		[Register ("constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;", "GetConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructTransaction (global::Com.Google.Analytics.Tracking.Android.Transaction p0)
		{
			// Descriptor (Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;: one
			// Transaction, Map result.
			if (id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;");
			// No temporaries are created: the Transaction is passed by its wrapper's handle, so
			// once the result is wrapped there is nothing to free.
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// new JValue(p0) uses the wrapper's handle directly; its lifetime stays with the
			// managed Transaction object.
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for Tracker's get connector.
		/// </summary>
		static Delegate cb_get_Ljava_lang_String_;
		/// <summary>
		/// Connector named in Get's Register attribute; SimpleModel has a separate connector of the
		/// same name with its own cache.
		/// </summary>
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			if (cb_get_Ljava_lang_String_ == null)
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
			return cb_get_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed key string, calls the managed Get, and returns the managed string
		/// result as a new Java string.
		/// </summary>
		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.Get (p0));
			return __ret;
		}

		/// <summary>
		/// Method ID for get on Tracker's class; distinct from SimpleModel's get ID because each is
		/// resolved against its own class_ref.
		/// </summary>
		static IntPtr id_get_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
		public virtual unsafe string Get (string p0)
		{
			// Descriptor (Ljava/lang/String;)Ljava/lang/String;: a String in and a String out.
			if (id_get_Ljava_lang_String_ == IntPtr.Zero)
				id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
			// The key becomes a temporary Java string for the duration of the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret;
			// The returned string reference is consumed by GetString, so only the argument's
			// reference is left to free.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Frees the temporary key string after the result has been read.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the send connector; two object slots, a String and a Map.
		/// </summary>
		static Delegate cb_send_Ljava_lang_String_Ljava_util_Map_;
		/// <summary>
		/// Connector named in Send's Register attribute.
		/// </summary>
		static Delegate GetSend_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_send_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_send_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Send_Ljava_lang_String_Ljava_util_Map_);
			return cb_send_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Entry point when Java calls send on a managed subclass.
		/// </summary>
		static void n_Send_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The incoming Map is borrowed; FromJniHandle with DoNotTransfer wraps it as
			// IDictionary<string, string> and leaves the reference with Java.
			global::System.Collections.Generic.IDictionary<string, string> p1 = JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Send (p0, p1);
		}

		/// <summary>
		/// Method ID for send.
		/// </summary>
		static IntPtr id_send_Ljava_lang_String_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='send' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
		[Register ("send", "(Ljava/lang/String;Ljava/util/Map;)V", "GetSend_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void Send (string p0, global::System.Collections.Generic.IDictionary<string, string> p1)
		{
			// Descriptor (Ljava/lang/String;Ljava/util/Map;)V: a String and a Map, void result.
			if (id_send_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_send_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "send", "(Ljava/lang/String;Ljava/util/Map;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// ToLocalJniHandle makes a Java Map local reference from the managed dictionary,
			// because the JNI call can only carry Java objects.
			IntPtr native_p1 = JavaDictionary<string, string>.ToLocalJniHandle (p1);
			// Both temporaries are passed as object JValues in descriptor order, string first,
			// then map.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_send_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_send_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			// Releases the temporary string; the map's reference follows on the next line.
			JNIEnv.DeleteLocalRef (native_p0);
			// Releasing the map reference as well keeps one call from leaving two local references
			// behind.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the sendEvent connector; the same argument shape as constructEvent
		/// but with no result.
		/// </summary>
		static Delegate cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		/// <summary>
		/// Connector named in SendEvent's Register attribute.
		/// </summary>
		static Delegate GetSendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
			return cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Converts three borrowed strings and a borrowed Long, then calls the managed SendEvent,
		/// which may be overridden.
		/// </summary>
		static void n_SendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The Long stays a Java object wrapper, since the Java parameter is java.lang.Long.
			global::Java.Lang.Long p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SendEvent (p0, p1, p2, p3);
		}

		/// <summary>
		/// Method ID for sendEvent.
		/// </summary>
		static IntPtr id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Long']]"
		[Register ("sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V", "GetSendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual unsafe void SendEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			// Descriptor: String, String, String, Long, void result.
			if (id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V");
			// Three temporary strings are made here; the Long is passed through its existing
			// handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// A subclass takes the non-virtual branch, so a base SendEvent call from its override
			// reaches Tracker's Java sendEvent once.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			// Frees the first string; the next two lines free the others, matching the three
			// NewString calls.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached delegate for the two-argument sendException connector; its Action takes a bool
		/// after the string.
		/// </summary>
		static Delegate cb_sendException_Ljava_lang_String_Z;
		/// <summary>
		/// Connector named in the two-argument SendException's Register attribute.
		/// </summary>
		static Delegate GetSendException_Ljava_lang_String_ZHandler ()
		{
			if (cb_sendException_Ljava_lang_String_Z == null)
				cb_sendException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SendException_Ljava_lang_String_Z);
			return cb_sendException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Reads the borrowed string, passes the boolean through, and calls the managed
		/// two-argument SendException.
		/// </summary>
		static void n_SendException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendException (p0, p1);
		}

		/// <summary>
		/// Method ID for sendException with descriptor (Ljava/lang/String;Z)V, kept separate from
		/// the three-argument overload.
		/// </summary>
		static IntPtr id_sendException_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("sendException", "(Ljava/lang/String;Z)V", "GetSendException_Ljava_lang_String_ZHandler")]
		public virtual unsafe void SendException (string p0, bool p1)
		{
			// JNI tells overloads apart only by descriptor, so this exact signature selects the
			// String plus boolean version.
			if (id_sendException_Ljava_lang_String_Z == IntPtr.Zero)
				id_sendException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "sendException", "(Ljava/lang/String;Z)V");
			// Temporary string for the first argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The boolean goes as a primitive JValue in both branches.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			// Frees the temporary string after the call.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for the three-argument sendException; its own delegate, handler and
		/// method ID are kept apart from the two-argument overload because the JNI descriptors
		/// differ.
		/// </summary>
		static Delegate cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		/// <summary>
		/// Connector named in the three-argument SendException's Register attribute.
		/// </summary>
		static Delegate GetSendException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SendException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Converts the borrowed string and Throwable, then calls the managed three-argument
		/// overload.
		/// </summary>
		static void n_SendException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Throwable is wrapped without taking ownership, so the Java caller's reference
			// stays valid.
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendException (p0, p1, p2);
		}

		/// <summary>
		/// Method ID for sendException (Ljava/lang/String;Ljava/lang/Throwable;Z)V.
		/// </summary>
		static IntPtr id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='boolean']]"
		[Register ("sendException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V", "GetSendException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe void SendException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			// Resolving this descriptor picks the Throwable overload even though the Java name is
			// the same as the one above.
			if (id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "sendException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V");
			// Only the string is temporary; the Throwable uses its wrapper's handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
			// Frees the temporary string once the call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for the sendSocial connector; three string slots and no result.
		/// </summary>
		static Delegate cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Connector named in SendSocial's Register attribute.
		/// </summary>
		static Delegate GetSendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads three borrowed strings and forwards them to the managed SendSocial.
		/// </summary>
		static void n_SendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SendSocial (p0, p1, p2);
		}

		/// <summary>
		/// Method ID for sendSocial.
		/// </summary>
		static IntPtr id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendSocial' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("sendSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SendSocial (string p0, string p1, string p2)
		{
			// Descriptor with three String arguments and a void result.
			if (id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Three temporaries are created, one per string argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Exact Tracker dispatches virtually; a subclass reaches Tracker's own Java
			// sendSocial.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			// Frees the three temporaries in creation order.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached delegate for the sendTiming connector; its long slot matches J in the descriptor.
		/// </summary>
		static Delegate cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Connector named in SendTiming's Register attribute.
		/// </summary>
		static Delegate GetSendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_SendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the three string slots and passes the long through unchanged to the managed
		/// SendTiming.
		/// </summary>
		static void n_SendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SendTiming (p0, p1, p2, p3);
		}

		/// <summary>
		/// Method ID for sendTiming.
		/// </summary>
		static IntPtr id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendTiming' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("sendTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V", "GetSendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SendTiming (string p0, long p1, string p2, string p3)
		{
			// Descriptor String, J, String, String, void: the second argument is a primitive long.
			if (id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V");
			// Temporaries for the first, third and fourth arguments only.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// JValue order follows the descriptor: string, long, string, string.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			// Three deletes matching the three NewString calls; the long needs none.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Cached delegate for the sendTransaction connector.
		/// </summary>
		static Delegate cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		/// <summary>
		/// Connector named in SendTransaction's Register attribute.
		/// </summary>
		static Delegate GetSendTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Wraps the borrowed Transaction and calls the managed SendTransaction.
		/// </summary>
		static void n_SendTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Analytics.Tracking.Android.Transaction p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendTransaction (p0);
		}

		/// <summary>
		/// Method ID for sendTransaction.
		/// </summary>
		static IntPtr id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendTransaction' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction']]"
		[Register ("sendTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V", "GetSendTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual unsafe void SendTransaction (global::Com.Google.Analytics.Tracking.Android.Transaction p0)
		{
			// Descriptor (Lcom/google/analytics/tracking/android/Transaction;)V.
			if (id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "sendTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V");
			// The Transaction goes by its wrapper's handle, so no reference is created and nothing
			// is deleted after either branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for the no-argument sendView connector.
		/// </summary>
		static Delegate cb_sendView;
		/// <summary>
		/// Connector named in the no-argument SendView's Register attribute.
		/// </summary>
		static Delegate GetSendViewHandler ()
		{
			if (cb_sendView == null)
				cb_sendView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SendView);
			return cb_sendView;
		}

		/// <summary>
		/// Forwards a Java sendView() call to the managed SendView(), which may be overridden.
		/// </summary>
		static void n_SendView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendView ();
		}

		/// <summary>
		/// Method ID for sendView with descriptor ()V, separate from the String overload's ID.
		/// </summary>
		static IntPtr id_sendView;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendView' and count(parameter)=0]"
		[Register ("sendView", "()V", "GetSendViewHandler")]
		public virtual unsafe void SendView ()
		{
			// Resolves the ()V overload; the String overload further down needs its own lookup.
			if (id_sendView == IntPtr.Zero)
				id_sendView = JNIEnv.GetMethodID (class_ref, "sendView", "()V");
			// No arguments, so the only choice made here is between virtual and non-virtual
			// dispatch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendView);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendView);
		}

		/// <summary>
		/// Cached delegate for the String overload of sendView; its caches are separate because ()V
		/// and (Ljava/lang/String;)V are different JNI methods.
		/// </summary>
		static Delegate cb_sendView_Ljava_lang_String_;
		/// <summary>
		/// Connector named in SendView(string)'s Register attribute.
		/// </summary>
		static Delegate GetSendView_Ljava_lang_String_Handler ()
		{
			if (cb_sendView_Ljava_lang_String_ == null)
				cb_sendView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendView_Ljava_lang_String_);
			return cb_sendView_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed string and calls the managed SendView(string).
		/// </summary>
		static void n_SendView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendView (p0);
		}

		/// <summary>
		/// Method ID for sendView(String).
		/// </summary>
		static IntPtr id_sendView_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendView", "(Ljava/lang/String;)V", "GetSendView_Ljava_lang_String_Handler")]
		public virtual unsafe void SendView (string p0)
		{
			// Descriptor (Ljava/lang/String;)V selects the one-String overload.
			if (id_sendView_Ljava_lang_String_ == IntPtr.Zero)
				id_sendView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendView", "(Ljava/lang/String;)V");
			// Temporary string for the single argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// A subclass reaches Tracker's Java sendView(String) directly rather than its own
			// override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendView_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendView_Ljava_lang_String_, new JValue (native_p0));
			// Frees the temporary string.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for Tracker's set connector; two string slots.
		/// </summary>
		static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Connector named in Set's Register attribute.
		/// </summary>
		static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_String_Ljava_lang_String_);
			return cb_set_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads two borrowed strings and calls the managed Set.
		/// </summary>
		static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0, p1);
		}

		/// <summary>
		/// Method ID for set on Tracker's class.
		/// </summary>
		static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void Set (string p0, string p1)
		{
			// Descriptor (Ljava/lang/String;Ljava/lang/String;)V: two Strings, void result.
			if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two temporaries, one for each argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Both strings pass as object JValues in argument order.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			// Frees the first temporary; the second follows, matching the two NewString calls.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the setAnonymizeIp connector; it takes one bool.
		/// </summary>
		static Delegate cb_setAnonymizeIp_Z;
		/// <summary>
		/// Connector named in SetAnonymizeIp's Register attribute.
		/// </summary>
		static Delegate GetSetAnonymizeIp_ZHandler ()
		{
			if (cb_setAnonymizeIp_Z == null)
				cb_setAnonymizeIp_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAnonymizeIp_Z);
			return cb_setAnonymizeIp_Z;
		}

		/// <summary>
		/// Passes the boolean straight to the managed SetAnonymizeIp.
		/// </summary>
		static void n_SetAnonymizeIp_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAnonymizeIp (p0);
		}

		/// <summary>
		/// Method ID for setAnonymizeIp; the read side is the IsAnonymizeIpEnabled property above.
		/// </summary>
		static IntPtr id_setAnonymizeIp_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAnonymizeIp' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAnonymizeIp", "(Z)V", "GetSetAnonymizeIp_ZHandler")]
		public virtual unsafe void SetAnonymizeIp (bool p0)
		{
			// Descriptor (Z)V: one boolean argument.
			if (id_setAnonymizeIp_Z == IntPtr.Zero)
				id_setAnonymizeIp_Z = JNIEnv.GetMethodID (class_ref, "setAnonymizeIp", "(Z)V");
			// Primitive argument, so neither branch needs cleanup.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAnonymizeIp_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAnonymizeIp_Z, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for the setAppName connector.
		/// </summary>
		static Delegate cb_setAppName_Ljava_lang_String_;
		/// <summary>
		/// Connector named in SetAppName's Register attribute.
		/// </summary>
		static Delegate GetSetAppName_Ljava_lang_String_Handler ()
		{
			if (cb_setAppName_Ljava_lang_String_ == null)
				cb_setAppName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppName_Ljava_lang_String_);
			return cb_setAppName_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed string and calls the managed SetAppName.
		/// </summary>
		static void n_SetAppName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppName (p0);
		}

		/// <summary>
		/// Method ID for setAppName.
		/// </summary>
		static IntPtr id_setAppName_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAppName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppName", "(Ljava/lang/String;)V", "GetSetAppName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppName (string p0)
		{
			// Descriptor (Ljava/lang/String;)V.
			if (id_setAppName_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppName", "(Ljava/lang/String;)V");
			// Temporary string, freed after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Exact-type test chooses virtual or non-virtual dispatch, as in every member here.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppName_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppName_Ljava_lang_String_, new JValue (native_p0));
			// Frees the temporary string.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for the setAppScreen connector.
		/// </summary>
		static Delegate cb_setAppScreen_Ljava_lang_String_;
		/// <summary>
		/// Connector named in SetAppScreen's Register attribute.
		/// </summary>
		static Delegate GetSetAppScreen_Ljava_lang_String_Handler ()
		{
			if (cb_setAppScreen_Ljava_lang_String_ == null)
				cb_setAppScreen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppScreen_Ljava_lang_String_);
			return cb_setAppScreen_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed string and calls the managed SetAppScreen.
		/// </summary>
		static void n_SetAppScreen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppScreen (p0);
		}

		/// <summary>
		/// Method ID for setAppScreen.
		/// </summary>
		static IntPtr id_setAppScreen_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAppScreen' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppScreen", "(Ljava/lang/String;)V", "GetSetAppScreen_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppScreen (string p0)
		{
			// One-String, void descriptor, resolved once per process.
			if (id_setAppScreen_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppScreen_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppScreen", "(Ljava/lang/String;)V");
			// Temporary Java string for the argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Exact Tracker uses virtual dispatch; a subclass reaches Tracker's own Java
			// setAppScreen.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppScreen_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppScreen_Ljava_lang_String_, new JValue (native_p0));
			// Releases the temporary string.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for the setAppVersion connector.
		/// </summary>
		static Delegate cb_setAppVersion_Ljava_lang_String_;
		/// <summary>
		/// Connector named in SetAppVersion's Register attribute.
		/// </summary>
		static Delegate GetSetAppVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setAppVersion_Ljava_lang_String_ == null)
				cb_setAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppVersion_Ljava_lang_String_);
			return cb_setAppVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed string and calls the managed SetAppVersion.
		/// </summary>
		static void n_SetAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppVersion (p0);
		}

		/// <summary>
		/// Method ID for setAppVersion.
		/// </summary>
		static IntPtr id_setAppVersion_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAppVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppVersion", "(Ljava/lang/String;)V", "GetSetAppVersion_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppVersion (string p0)
		{
			// Descriptor (Ljava/lang/String;)V.
			if (id_setAppVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppVersion", "(Ljava/lang/String;)V");
			// Temporary string for the duration of the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// A managed subclass takes the non-virtual branch to Tracker's Java body.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppVersion_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppVersion_Ljava_lang_String_, new JValue (native_p0));
			// Frees the temporary string.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for the setCampaign connector.
		/// </summary>
		static Delegate cb_setCampaign_Ljava_lang_String_;
		/// <summary>
		/// Connector named in SetCampaign's Register attribute.
		/// </summary>
		static Delegate GetSetCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaign_Ljava_lang_String_ == null)
				cb_setCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCampaign_Ljava_lang_String_);
			return cb_setCampaign_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed string and calls the managed SetCampaign.
		/// </summary>
		static void n_SetCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCampaign (p0);
		}

		/// <summary>
		/// Method ID for setCampaign.
		/// </summary>
		static IntPtr id_setCampaign_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCampaign", "(Ljava/lang/String;)V", "GetSetCampaign_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCampaign (string p0)
		{
			// Resolved with a one-String, void descriptor on the first call.
			if (id_setCampaign_Ljava_lang_String_ == IntPtr.Zero)
				id_setCampaign_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCampaign", "(Ljava/lang/String;)V");
			// Temporary string for the argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Dispatch choice follows the exact-type test.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCampaign_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setCampaign_Ljava_lang_String_, new JValue (native_p0));
			// Frees the temporary string.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_setCustomDimension_ILjava_lang_String_;
		/// <summary>
		/// Connector named in SetCustomDimension's Register attribute.
		/// </summary>
		static Delegate GetSetCustomDimension_ILjava_lang_String_Handler ()
		{
			if (cb_setCustomDimension_ILjava_lang_String_ == null)
				cb_setCustomDimension_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetCustomDimension_ILjava_lang_String_);
			return cb_setCustomDimension_ILjava_lang_String_;
		}

		/// <summary>
		/// The int arrives by value; only the string needs converting before the managed
		/// SetCustomDimension runs.
		/// </summary>
		static void n_SetCustomDimension_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomDimension (p0, p1);
		}

		/// <summary>
		/// Method ID for setCustomDimension.
		/// </summary>
		static IntPtr id_setCustomDimension_ILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCustomDimension' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("setCustomDimension", "(ILjava/lang/String;)V", "GetSetCustomDimension_ILjava_lang_String_Handler")]
		public virtual unsafe void SetCustomDimension (int p0, string p1)
		{
			// Descriptor (ILjava/lang/String;)V: an int, then a String.
			if (id_setCustomDimension_ILjava_lang_String_ == IntPtr.Zero)
				id_setCustomDimension_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCustomDimension", "(ILjava/lang/String;)V");
			// Only the string needs a temporary reference; the int goes in a primitive JValue.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// JValue order is int first, then string, matching the descriptor.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCustomDimension_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setCustomDimension_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Frees the one temporary string.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the setCustomDimensionsAndMetrics connector; two Map slots.
		/// </summary>
		static Delegate cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
		/// <summary>
		/// Connector named in SetCustomDimensionsAndMetrics's Register attribute.
		/// </summary>
		static Delegate GetSetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_Handler ()
		{
			if (cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ == null)
				cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_);
			return cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps both borrowed Maps without taking ownership, then calls the managed method.
		/// </summary>
		static void n_SetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			// Keys wrap as Java.Lang.Integer and values as string, matching the first managed
			// parameter's type.
			global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, string> p0 = JavaDictionary<global::Java.Lang.Integer, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Keys wrap as Java.Lang.Integer and values as Java.Lang.Long, matching the second
			// parameter.
			global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Java.Lang.Long> p1 = JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Long>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomDimensionsAndMetrics (p0, p1);
		}

		/// <summary>
		/// Method ID for setCustomDimensionsAndMetrics.
		/// </summary>
		static IntPtr id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCustomDimensionsAndMetrics' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='java.util.Map']]"
		[Register ("setCustomDimensionsAndMetrics", "(Ljava/util/Map;Ljava/util/Map;)V", "GetSetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_Handler")]
		public virtual unsafe void SetCustomDimensionsAndMetrics (global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, string> p0, global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Java.Lang.Long> p1)
		{
			// Descriptor (Ljava/util/Map;Ljava/util/Map;)V; JNI sees only raw Map types, so the
			// element types are fixed by the managed signature.
			if (id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ == IntPtr.Zero)
				id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setCustomDimensionsAndMetrics", "(Ljava/util/Map;Ljava/util/Map;)V");
			// Each dictionary becomes a Java Map local reference; its key and value types decide
			// how JavaDictionary converts the entries.
			IntPtr native_p0 = JavaDictionary<global::Java.Lang.Integer, string>.ToLocalJniHandle (p0);
			// The second map gets its own local reference, freed below with the first.
			IntPtr native_p1 = JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Long>.ToLocalJniHandle (p1);
			// Both maps pass as object JValues in argument order.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			// Frees the first map's reference; the next line frees the second.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the setCustomMetric connector; an int slot and a Long object slot.
		/// </summary>
		static Delegate cb_setCustomMetric_ILjava_lang_Long_;
		/// <summary>
		/// Connector named in SetCustomMetric's Register attribute.
		/// </summary>
		static Delegate GetSetCustomMetric_ILjava_lang_Long_Handler ()
		{
			if (cb_setCustomMetric_ILjava_lang_Long_ == null)
				cb_setCustomMetric_ILjava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetCustomMetric_ILjava_lang_Long_);
			return cb_setCustomMetric_ILjava_lang_Long_;
		}

		/// <summary>
		/// The int arrives by value and the borrowed Long is wrapped as Java.Lang.Long before the
		/// managed call.
		/// </summary>
		static void n_SetCustomMetric_ILjava_lang_Long_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomMetric (p0, p1);
		}

		/// <summary>
		/// Method ID for setCustomMetric.
		/// </summary>
		static IntPtr id_setCustomMetric_ILjava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCustomMetric' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Long']]"
		[Register ("setCustomMetric", "(ILjava/lang/Long;)V", "GetSetCustomMetric_ILjava_lang_Long_Handler")]
		public virtual unsafe void SetCustomMetric (int p0, global::Java.Lang.Long p1)
		{
			// Descriptor (ILjava/lang/Long;)V: a primitive int, then a boxed Long.
			if (id_setCustomMetric_ILjava_lang_Long_ == IntPtr.Zero)
				id_setCustomMetric_ILjava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setCustomMetric", "(ILjava/lang/Long;)V");
			// Neither argument is a temporary: the int is primitive and the Long is passed by its
			// wrapper's handle, so nothing is deleted.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCustomMetric_ILjava_lang_Long_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setCustomMetric_ILjava_lang_Long_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached delegate for the setReferrer connector.
		/// </summary>
		static Delegate cb_setReferrer_Ljava_lang_String_;
		/// <summary>
		/// Connector named in SetReferrer's Register attribute.
		/// </summary>
		static Delegate GetSetReferrer_Ljava_lang_String_Handler ()
		{
			if (cb_setReferrer_Ljava_lang_String_ == null)
				cb_setReferrer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReferrer_Ljava_lang_String_);
			return cb_setReferrer_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed string and calls the managed SetReferrer.
		/// </summary>
		static void n_SetReferrer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetReferrer (p0);
		}

		/// <summary>
		/// Method ID for setReferrer.
		/// </summary>
		static IntPtr id_setReferrer_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setReferrer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setReferrer", "(Ljava/lang/String;)V", "GetSetReferrer_Ljava_lang_String_Handler")]
		public virtual unsafe void SetReferrer (string p0)
		{
			// One-String, void descriptor.
			if (id_setReferrer_Ljava_lang_String_ == IntPtr.Zero)
				id_setReferrer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReferrer", "(Ljava/lang/String;)V");
			// Temporary string for the argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Exact Tracker dispatches virtually; a subclass goes to Tracker's own Java
			// setReferrer.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setReferrer_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setReferrer_Ljava_lang_String_, new JValue (native_p0));
			// Frees the temporary string.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for the setStartSession connector; one bool.
		/// </summary>
		static Delegate cb_setStartSession_Z;
		/// <summary>
		/// Connector named in SetStartSession's Register attribute.
		/// </summary>
		static Delegate GetSetStartSession_ZHandler ()
		{
			if (cb_setStartSession_Z == null)
				cb_setStartSession_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStartSession_Z);
			return cb_setStartSession_Z;
		}

		/// <summary>
		/// Passes the boolean to the managed SetStartSession.
		/// </summary>
		static void n_SetStartSession_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStartSession (p0);
		}

		/// <summary>
		/// Method ID for setStartSession.
		/// </summary>
		static IntPtr id_setStartSession_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setStartSession' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setStartSession", "(Z)V", "GetSetStartSession_ZHandler")]
		public virtual unsafe void SetStartSession (bool p0)
		{
			// Descriptor (Z)V.
			if (id_setStartSession_Z == IntPtr.Zero)
				id_setStartSession_Z = JNIEnv.GetMethodID (class_ref, "setStartSession", "(Z)V");
			// Primitive boolean, so no cleanup in either branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setStartSession_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setStartSession_Z, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for the setThrottlingEnabled connector.
		/// </summary>
		static Delegate cb_setThrottlingEnabled_Z;
		/// <summary>
		/// Connector named in SetThrottlingEnabled's Register attribute.
		/// </summary>
		static Delegate GetSetThrottlingEnabled_ZHandler ()
		{
			if (cb_setThrottlingEnabled_Z == null)
				cb_setThrottlingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetThrottlingEnabled_Z);
			return cb_setThrottlingEnabled_Z;
		}

		/// <summary>
		/// Passes the boolean to the managed SetThrottlingEnabled.
		/// </summary>
		static void n_SetThrottlingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetThrottlingEnabled (p0);
		}

		/// <summary>
		/// Method ID for setThrottlingEnabled.
		/// </summary>
		static IntPtr id_setThrottlingEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setThrottlingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setThrottlingEnabled", "(Z)V", "GetSetThrottlingEnabled_ZHandler")]
		public virtual unsafe void SetThrottlingEnabled (bool p0)
		{
			// Descriptor (Z)V: one boolean, void result.
			if (id_setThrottlingEnabled_Z == IntPtr.Zero)
				id_setThrottlingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setThrottlingEnabled", "(Z)V");
			// Primitive argument; neither branch leaves a reference to free.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setThrottlingEnabled_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setThrottlingEnabled_Z, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for the trackEvent connector; the same shape as sendEvent, with three
		/// strings and a Long.
		/// </summary>
		static Delegate cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		/// <summary>
		/// Connector named in TrackEvent's Register attribute.
		/// </summary>
		static Delegate GetTrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
			return cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Converts three borrowed strings and a borrowed Long, then calls the managed TrackEvent.
		/// </summary>
		static void n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.TrackEvent (p0, p1, p2, p3);
		}

		/// <summary>
		/// Method ID for trackEvent, distinct from sendEvent's even though the descriptors match,
		/// because the Java method names differ.
		/// </summary>
		static IntPtr id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Long']]"
		[Register ("trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V", "GetTrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual unsafe void TrackEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			// Descriptor: String, String, String, Long, void.
			if (id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V");
			// Three temporary strings; the Long is passed by its handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// A subclass takes the non-virtual branch to Tracker's own Java trackEvent.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			// Frees the three temporaries, one per line.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached delegate for the two-argument trackException connector.
		/// </summary>
		static Delegate cb_trackException_Ljava_lang_String_Z;
		/// <summary>
		/// Connector named in the two-argument TrackException's Register attribute.
		/// </summary>
		static Delegate GetTrackException_Ljava_lang_String_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Z == null)
				cb_trackException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_TrackException_Ljava_lang_String_Z);
			return cb_trackException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Reads the borrowed string, passes the boolean through, and calls the managed overload.
		/// </summary>
		static void n_TrackException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TrackException (p0, p1);
		}

		/// <summary>
		/// Method ID for trackException (Ljava/lang/String;Z)V.
		/// </summary>
		static IntPtr id_trackException_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("trackException", "(Ljava/lang/String;Z)V", "GetTrackException_Ljava_lang_String_ZHandler")]
		public virtual unsafe void TrackException (string p0, bool p1)
		{
			// This descriptor selects the String plus boolean overload.
			if (id_trackException_Ljava_lang_String_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Z)V");
			// Temporary string for the first argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The boolean passes as a primitive JValue.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			// Frees the temporary string.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for the three-argument trackException; kept separate because its
		/// descriptor adds a Throwable.
		/// </summary>
		static Delegate cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		/// <summary>
		/// Connector named in the three-argument TrackException's Register attribute.
		/// </summary>
		static Delegate GetTrackException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Converts the borrowed string and Throwable, then calls the managed three-argument
		/// overload.
		/// </summary>
		static void n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.TrackException (p0, p1, p2);
		}

		/// <summary>
		/// Method ID for trackException (Ljava/lang/String;Ljava/lang/Throwable;Z)V.
		/// </summary>
		static IntPtr id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='boolean']]"
		[Register ("trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V", "GetTrackException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe void TrackException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			// Resolving this exact descriptor picks the Throwable overload.
			if (id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V");
			// Only the string is temporary.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The Throwable goes by its wrapper's handle and the boolean as a primitive.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
			// Frees the temporary string.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for the trackSocial connector.
		/// </summary>
		static Delegate cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Connector named in TrackSocial's Register attribute.
		/// </summary>
		static Delegate GetTrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads three borrowed strings and calls the managed TrackSocial.
		/// </summary>
		static void n_TrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.TrackSocial (p0, p1, p2);
		}

		/// <summary>
		/// Method ID for trackSocial.
		/// </summary>
		static IntPtr id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackSocial' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("trackSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetTrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackSocial (string p0, string p1, string p2)
		{
			// Descriptor with three String arguments and a void result.
			if (id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Three temporaries, one per argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Exact-type test selects the dispatch path.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			// Frees the three temporaries in creation order.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached delegate for the trackTiming connector; its long slot matches J.
		/// </summary>
		static Delegate cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Connector named in TrackTiming's Register attribute.
		/// </summary>
		static Delegate GetTrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the three strings and passes the long unchanged to the managed TrackTiming.
		/// </summary>
		static void n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.TrackTiming (p0, p1, p2, p3);
		}

		/// <summary>
		/// Method ID for trackTiming.
		/// </summary>
		static IntPtr id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackTiming' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V", "GetTrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackTiming (string p0, long p1, string p2, string p3)
		{
			// Descriptor String, J, String, String, void, the same shape as sendTiming under
			// another Java name.
			if (id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V");
			// Temporaries for the first, third and fourth arguments.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// JValue order must follow the descriptor: string, long, string, string.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			// Three deletes for three strings; the long needs none.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Cached delegate for the trackTransaction connector.
		/// </summary>
		static Delegate cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		/// <summary>
		/// Connector named in TrackTransaction's Register attribute.
		/// </summary>
		static Delegate GetTrackTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Wraps the borrowed Transaction and calls the managed TrackTransaction.
		/// </summary>
		static void n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Analytics.Tracking.Android.Transaction p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TrackTransaction (p0);
		}

		/// <summary>
		/// Method ID for trackTransaction.
		/// </summary>
		static IntPtr id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackTransaction' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction']]"
		[Register ("trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V", "GetTrackTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual unsafe void TrackTransaction (global::Com.Google.Analytics.Tracking.Android.Transaction p0)
		{
			// Descriptor (Lcom/google/analytics/tracking/android/Transaction;)V.
			if (id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V");
			// Passed by the wrapper's handle, so no reference is created here and none is deleted.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for the no-argument trackView connector.
		/// </summary>
		static Delegate cb_trackView;
		/// <summary>
		/// Connector named in the no-argument TrackView's Register attribute.
		/// </summary>
		static Delegate GetTrackViewHandler ()
		{
			if (cb_trackView == null)
				cb_trackView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrackView);
			return cb_trackView;
		}

		/// <summary>
		/// Forwards Java's trackView() to the managed TrackView().
		/// </summary>
		static void n_TrackView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackView ();
		}

		/// <summary>
		/// Method ID for trackView()V, separate from the String overload's ID.
		/// </summary>
		static IntPtr id_trackView;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackView' and count(parameter)=0]"
		[Register ("trackView", "()V", "GetTrackViewHandler")]
		public virtual unsafe void TrackView ()
		{
			// Resolves the ()V overload.
			if (id_trackView == IntPtr.Zero)
				id_trackView = JNIEnv.GetMethodID (class_ref, "trackView", "()V");
			// No arguments; only the dispatch path varies.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackView);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackView);
		}

		/// <summary>
		/// Cached delegate for trackView(String), separate from the no-argument overload.
		/// </summary>
		static Delegate cb_trackView_Ljava_lang_String_;
		/// <summary>
		/// Connector named in TrackView(string)'s Register attribute.
		/// </summary>
		static Delegate GetTrackView_Ljava_lang_String_Handler ()
		{
			if (cb_trackView_Ljava_lang_String_ == null)
				cb_trackView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackView_Ljava_lang_String_);
			return cb_trackView_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed string and calls the managed TrackView(string).
		/// </summary>
		static void n_TrackView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TrackView (p0);
		}

		/// <summary>
		/// Method ID for trackView(String).
		/// </summary>
		static IntPtr id_trackView_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("trackView", "(Ljava/lang/String;)V", "GetTrackView_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackView (string p0)
		{
			// Descriptor (Ljava/lang/String;)V selects the one-String overload.
			if (id_trackView_Ljava_lang_String_ == IntPtr.Zero)
				id_trackView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackView", "(Ljava/lang/String;)V");
			// Temporary string for the argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// A subclass reaches Tracker's Java trackView(String) directly.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackView_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackView_Ljava_lang_String_, new JValue (native_p0));
			// Frees the temporary string.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']"
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Tracker$SimpleModel", DoNotGenerateAcw=true)]
		public class SimpleModel : global::Java.Lang.Object {
			/// <summary>
			/// SimpleModel's own class handle; new hides the outer and base fields of the same
			/// name, so the nested type resolves the nested Java class Tracker$SimpleModel.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Resolves Tracker$SimpleModel on first access; the dollar sign is how JNI names a
			/// nested Java class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					// FindClass stores the handle through the ref argument, so later accesses
					// reuse it.
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/Tracker$SimpleModel", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual calls from managed subclasses of SimpleModel target this class, not
			/// Tracker's.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() so that only an exact SimpleModel uses virtual dispatch.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Tracker.SimpleModel); }
			}

			/// <summary>
			/// Only a protected constructor, so SimpleModel wrappers come from references handed
			/// over by Java.
			/// </summary>
			protected SimpleModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached delegate for SimpleModel's getKeysAndValues connector.
			/// </summary>
			static Delegate cb_getKeysAndValues;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in KeysAndValues's Register attribute; created once.
			/// </summary>
			static Delegate GetGetKeysAndValuesHandler ()
			{
				if (cb_getKeysAndValues == null)
					cb_getKeysAndValues = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeysAndValues);
				return cb_getKeysAndValues;
			}

			/// <summary>
			/// Called when Java reads getKeysAndValues on a managed subclass of SimpleModel.
			/// </summary>
			static IntPtr n_GetKeysAndValues (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				// The managed dictionary becomes a new Java Map local reference owned by the JVM
				// caller.
				return JavaDictionary<string, string>.ToLocalJniHandle (__this.KeysAndValues);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for getKeysAndValues, resolved against SimpleModel's class_ref.
			/// </summary>
			static IntPtr id_getKeysAndValues;
			/// <summary>
			/// Read-only property returning the Java map wrapped as IDictionary&lt;string,
			/// string&gt;.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> KeysAndValues {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='getKeysAndValues' and count(parameter)=0]"
				[Register ("getKeysAndValues", "()Ljava/util/Map;", "GetGetKeysAndValuesHandler")]
				get {
					// Descriptor ()Ljava/util/Map;: no arguments, Map result.
					if (id_getKeysAndValues == IntPtr.Zero)
						id_getKeysAndValues = JNIEnv.GetMethodID (class_ref, "getKeysAndValues", "()Ljava/util/Map;");
					// FromJniHandle with TransferLocalRef takes over the returned Map's local
					// reference in both branches.
					if (GetType () == ThresholdType)
						return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getKeysAndValues), JniHandleOwnership.TransferLocalRef);
					else
						return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getKeysAndValues), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached delegate for the clearTemporaryValues connector.
			/// </summary>
			static Delegate cb_clearTemporaryValues;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in ClearTemporaryValues's Register attribute.
			/// </summary>
			static Delegate GetClearTemporaryValuesHandler ()
			{
				if (cb_clearTemporaryValues == null)
					cb_clearTemporaryValues = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearTemporaryValues);
				return cb_clearTemporaryValues;
			}

			/// <summary>
			/// Forwards Java's clearTemporaryValues to the managed method, which may be overridden.
			/// </summary>
			static void n_ClearTemporaryValues (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				__this.ClearTemporaryValues ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for clearTemporaryValues.
			/// </summary>
			static IntPtr id_clearTemporaryValues;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='clearTemporaryValues' and count(parameter)=0]"
			[Register ("clearTemporaryValues", "()V", "GetClearTemporaryValuesHandler")]
			public virtual unsafe void ClearTemporaryValues ()
			{
				// Descriptor ()V.
				if (id_clearTemporaryValues == IntPtr.Zero)
					id_clearTemporaryValues = JNIEnv.GetMethodID (class_ref, "clearTemporaryValues", "()V");
				// Exact SimpleModel dispatches virtually; a subclass reaches SimpleModel's own
				// Java body.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clearTemporaryValues);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_clearTemporaryValues);
			}

			/// <summary>
			/// Cached delegate for SimpleModel's get connector; a separate static field from
			/// Tracker's field of the same name, because it belongs to the nested type.
			/// </summary>
			static Delegate cb_get_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in SimpleModel.Get's Register attribute.
			/// </summary>
			static Delegate GetGet_Ljava_lang_String_Handler ()
			{
				if (cb_get_Ljava_lang_String_ == null)
					cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
				return cb_get_Ljava_lang_String_;
			}

			/// <summary>
			/// Reads the borrowed key, calls the managed Get, and returns the result as a new Java
			/// string.
			/// </summary>
			static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.NewString (__this.Get (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for SimpleModel's get, resolved against the nested class.
			/// </summary>
			static IntPtr id_get_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
			public virtual unsafe string Get (string p0)
			{
				// Descriptor (Ljava/lang/String;)Ljava/lang/String;.
				if (id_get_Ljava_lang_String_ == IntPtr.Zero)
					id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
				// Temporary key string.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				string __ret;
				// The result reference is consumed by GetString with TransferLocalRef.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				// Frees the temporary key after the result has been read.
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Cached delegate for SimpleModel's set connector.
			/// </summary>
			static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in SimpleModel.Set's Register attribute.
			/// </summary>
			static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_String_Ljava_lang_String_);
				return cb_set_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Reads two borrowed strings and calls the managed Set.
			/// </summary>
			static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Set (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for SimpleModel's set.
			/// </summary>
			static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void Set (string p0, string p1)
			{
				// Descriptor with two String arguments and a void result.
				if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
				// Two temporaries, one per argument.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// Exact-type test chooses the dispatch path.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				// Frees the first temporary; the second follows.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Cached delegate for setAll; a Map slot and a Boolean object slot.
			/// </summary>
			static Delegate cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in SetAll's Register attribute.
			/// </summary>
			static Delegate GetSetAll_Ljava_util_Map_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_ == null)
					cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAll_Ljava_util_Map_Ljava_lang_Boolean_);
				return cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// Wraps the borrowed Map and the borrowed java.lang.Boolean, then calls the managed
			/// SetAll.
			/// </summary>
			static void n_SetAll_Ljava_util_Map_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				// The flag is a Java.Lang.Boolean wrapper, not a C# bool, because the descriptor
				// uses the object type java.lang.Boolean.
				global::Java.Lang.Boolean p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.SetAll (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for setAll.
			/// </summary>
			static IntPtr id_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='setAll' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='java.lang.Boolean']]"
			[Register ("setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V", "GetSetAll_Ljava_util_Map_Ljava_lang_Boolean_Handler")]
			public virtual unsafe void SetAll (global::System.Collections.Generic.IDictionary<string, string> p0, global::Java.Lang.Boolean p1)
			{
				// Descriptor (Ljava/util/Map;Ljava/lang/Boolean;)V: a Map and a boxed Boolean.
				if (id_setAll_Ljava_util_Map_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setAll_Ljava_util_Map_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V");
				// Only the dictionary becomes a temporary Map reference; the Boolean is passed by
				// its wrapper's handle.
				IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
				// The Map goes first and the Boolean second, matching the descriptor.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAll_Ljava_util_Map_Ljava_lang_Boolean_, new JValue (native_p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAll_Ljava_util_Map_Ljava_lang_Boolean_, new JValue (native_p0), new JValue (p1));
				// Frees the temporary Map reference; the Boolean's reference belongs to its
				// wrapper.
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Cached delegate for the setForNextHit connector.
			/// </summary>
			static Delegate cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in SetForNextHit's Register attribute.
			/// </summary>
			static Delegate GetSetForNextHit_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetForNextHit_Ljava_lang_String_Ljava_lang_String_);
				return cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Reads two borrowed strings and calls the managed SetForNextHit.
			/// </summary>
			static void n_SetForNextHit_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.SetForNextHit (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for setForNextHit.
			/// </summary>
			static IntPtr id_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='setForNextHit' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetForNextHit_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void SetForNextHit (string p0, string p1)
			{
				// Descriptor with two String arguments and a void result.
				if (id_setForNextHit_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_setForNextHit_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V");
				// Two temporaries, freed after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// A subclass of SimpleModel takes the non-virtual branch to the nested class's
				// Java body.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setForNextHit_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setForNextHit_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				// Frees the first temporary; the next line frees the second, matching the two
				// NewString calls.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}

		}

	}
}
