/*
 * Wraps a Java analytics class through JNI so managed code can call its instance methods and its
 * static getInstance, and so Java can call back into managed overrides of those members. For each
 * Java method there is a method ID that is looked up once and cached; overridable methods also
 * have a cached marshalling delegate, which the runtime finds by the connector name in the
 * Register attribute. A managed call first resolves the ID, then packs its arguments into a JValue
 * array, then dispatches either virtually or nonvirtually depending on the object's exact runtime
 * type. The static n_ methods run the other way: they wrap the incoming Java handles without
 * taking ownership and forward to the virtual managed member. A nested interface and its invoker
 * let a Java AppOptOutCallback object be used as a managed IAppOptOutCallback.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android
{
	[Register ("com/google/analytics/tracking/android/GoogleAnalytics", DoNotGenerateAcw = true)]
	public class GoogleAnalytics : Java.Lang.Object, ITrackerHandler, IJavaObject, IDisposable
	{
		/// <summary>
		/// Cached JNI reference to the Java class. It starts as IntPtr.Zero and is filled in by the
		/// first read of class_ref; every method ID lookup in this class goes through it.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			// FindClass with a ref argument performs the lookup only while java_class_handle is
			// still zero and stores the result there, so later reads return the cached handle.
			get { return JNIEnv.FindClass ("com/google/analytics/tracking/android/GoogleAnalytics", ref java_class_handle); }
		}

		/// <summary>
		/// Paired with ThresholdType for the `GetType () == ThresholdType` checks below. When the
		/// runtime object is a managed subclass, calls go nonvirtually to this Java class, so a
		/// base call from a managed override reaches the Java implementation instead of dispatching
		/// back into the override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (GoogleAnalytics); }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped. The transfer argument decides whether this
		/// wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected GoogleAnalytics (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The same pattern is repeated for every overridable member: a cb_ field holds the
		/// marshalling delegate for Java-to-managed calls, and an id_ field holds the cached JNI
		/// method ID for managed-to-Java calls.
		/// </summary>
		static Delegate cb_getDefaultTracker;
		static IntPtr id_getDefaultTracker;

		/// <summary>
		/// Named as the connector in the Register attribute on the DefaultTracker getter. It
		/// creates the delegate around n_GetDefaultTracker on first use and returns that same
		/// instance afterwards.
		/// </summary>
		static Delegate GetGetDefaultTrackerHandler ()
		{
			if (cb_getDefaultTracker == null)
				cb_getDefaultTracker = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetDefaultTracker));
			return cb_getDefaultTracker;
		}

		/// <summary>
		/// Called from Java when a managed subclass is registered. It reads the virtual
		/// DefaultTracker, which may be a managed override, and returns a new local reference that
		/// Java can use as the method's result.
		/// </summary>
		static IntPtr n_GetDefaultTracker (IntPtr jnienv, IntPtr native__this)
		{
			GoogleAnalytics __this = Java.Lang.Object.GetObject<GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DefaultTracker);
		}

		static Delegate cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
		static IntPtr id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;

		static Delegate GetSetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			if (cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_));
			return cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		/// <summary>
		/// Both handles are borrowed with DoNotTransfer because the caller on the Java side still
		/// owns those local references for the duration of the call.
		/// </summary>
		static void n_SetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GoogleAnalytics __this = Java.Lang.Object.GetObject<GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			Tracker p0 = Java.Lang.Object.GetObject<Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DefaultTracker = p0;
		}

		public virtual Tracker DefaultTracker {
			[Register ("getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;", "GetGetDefaultTrackerHandler")]
			get {
				// The method ID is resolved against class_ref the first time the getter runs and
				// stays cached in the static field for all later calls and instances.
				if (id_getDefaultTracker == IntPtr.Zero)
					id_getDefaultTracker = JNIEnv.GetMethodID (class_ref, "getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;");

				// If the object's exact type is GoogleAnalytics, an ordinary virtual Java call is
				// made. For a subclass, CallNonvirtualObjectMethod on ThresholdClass runs this
				// class's own Java implementation.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Tracker> (JNIEnv.CallObjectMethod (Handle, id_getDefaultTracker), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Tracker> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getDefaultTracker), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetSetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_Handler")]
			set {
				if (id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
					id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");

				// The tracker is passed as a single JValue built from the wrapper; the setter's
				// JNI signature takes exactly one object argument.
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_, __args);
			}
		}

		static Delegate cb_isDebugEnabled;
		static IntPtr id_isDebugEnabled;

		static Delegate GetIsDebugEnabledHandler ()
		{
			if (cb_isDebugEnabled == null)
				cb_isDebugEnabled = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsDebugEnabled));
			return cb_isDebugEnabled;
		}

		/// <summary>
		/// The Java boolean result is returned directly as a managed bool; there is no handle to
		/// wrap.
		/// </summary>
		static bool n_IsDebugEnabled (IntPtr jnienv, IntPtr native__this)
		{
			GoogleAnalytics __this = Java.Lang.Object.GetObject<GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDebugEnabled;
		}

		/// <summary>
		/// Read-only property; the matching setter on the Java side is exposed separately as
		/// SetDebug.
		/// </summary>
		public virtual bool IsDebugEnabled {
			[Register ("isDebugEnabled", "()Z", "GetIsDebugEnabledHandler")]
			get {
				if (id_isDebugEnabled == IntPtr.Zero)
					id_isDebugEnabled = JNIEnv.GetMethodID (class_ref, "isDebugEnabled", "()Z");

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isDebugEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, id_isDebugEnabled);
			}
		}

		static Delegate cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		static IntPtr id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;

		static Delegate GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			if (cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_));
			return cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		static void n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GoogleAnalytics __this = Java.Lang.Object.GetObject<GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			Tracker p0 = Java.Lang.Object.GetObject<Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CloseTracker (p0);
		}

		[Register ("closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler")]
		public virtual void CloseTracker (Tracker p0)
		{
			// Same lazy ID lookup and virtual/nonvirtual dispatch as the DefaultTracker setter,
			// with the tracker passed as the only argument.
			if (id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
				id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");

			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_, __args);
		}

		/// <summary>
		/// Only an ID field appears here because a static Java method cannot be overridden, so no
		/// delegate or n_ entry point exists for it, and the connector string in Register is empty.
		/// </summary>
		static IntPtr id_getInstance_Landroid_content_Context_;

		[Register ("getInstance", "(Landroid/content/Context;)Lcom/google/analytics/tracking/android/GoogleAnalytics;", "")]
		public static GoogleAnalytics GetInstance (global::Android.Content.Context p0)
		{
			// Static methods need GetStaticMethodID rather than GetMethodID, and the call goes
			// against class_ref instead of an instance Handle.
			if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/google/analytics/tracking/android/GoogleAnalytics;");

			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			// The returned local reference is transferred to the resulting wrapper.
			return Java.Lang.Object.GetObject<GoogleAnalytics> (JNIEnv.CallStaticObjectMethod (class_ref, id_getInstance_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getTracker_Ljava_lang_String_;
		static IntPtr id_getTracker_Ljava_lang_String_;

		static Delegate GetGetTracker_Ljava_lang_String_Handler ()
		{
			if (cb_getTracker_Ljava_lang_String_ == null)
				cb_getTracker_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_GetTracker_Ljava_lang_String_));
			return cb_getTracker_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is converted to a managed string before GetTracker is called,
		/// and the resulting tracker is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetTracker_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GoogleAnalytics __this = Java.Lang.Object.GetObject<GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetTracker (p0));
		}

		[Register ("getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;", "GetGetTracker_Ljava_lang_String_Handler")]
		public virtual Tracker GetTracker (string p0)
		{
			if (id_getTracker_Ljava_lang_String_ == IntPtr.Zero)
				id_getTracker_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;");

			// NewString creates a Java string as a local reference. That reference belongs to this
			// method and is deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			Tracker __ret;
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				__ret = Java.Lang.Object.GetObject<Tracker> (JNIEnv.CallObjectMethod (Handle, id_getTracker_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = Java.Lang.Object.GetObject<Tracker> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getTracker_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// The string argument is released only after the result has been wrapped, since Java
			// needed it only for the call itself.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_;
		static IntPtr id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_;

		static Delegate GetRequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_Handler ()
		{
			if (cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ == null)
				cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_RequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_));
			return cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_;
		}

		static void n_RequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GoogleAnalytics __this = Java.Lang.Object.GetObject<GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			// The callback handle is wrapped as the managed interface; for a Java object this goes
			// through IAppOptOutCallbackInvoker.
			IAppOptOutCallback p0 = Java.Lang.Object.GetObject<IAppOptOutCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RequestAppOptOut (p0);
		}

		[Register ("requestAppOptOut", "(Lcom/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback;)V", "GetRequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_Handler")]
		public virtual void RequestAppOptOut (IAppOptOutCallback p0)
		{
			// Same lazy ID lookup and virtual/nonvirtual dispatch pattern as the other void
			// members, with the callback passed as the only argument.
			if (id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ == IntPtr.Zero)
				id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ = JNIEnv.GetMethodID (class_ref, "requestAppOptOut", "(Lcom/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback;)V");

			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_, __args);
		}

		static Delegate cb_sendHit_Ljava_util_Map_;
		static IntPtr id_sendHit_Ljava_util_Map_;

		static Delegate GetSendHit_Ljava_util_Map_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_ == null)
				cb_sendHit_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SendHit_Ljava_util_Map_));
			return cb_sendHit_Ljava_util_Map_;
		}

		static void n_SendHit_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GoogleAnalytics __this = Java.Lang.Object.GetObject<GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary.FromJniHandle presents the incoming java.util.Map as a
			// string-to-string IDictionary, borrowing the handle.
			IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0);
		}

		[Register ("sendHit", "(Ljava/util/Map;)V", "GetSendHit_Ljava_util_Map_Handler")]
		public virtual void SendHit (IDictionary<string, string> p0)
		{
			if (id_sendHit_Ljava_util_Map_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;)V");

			// Converts the managed dictionary into a Java Map local reference for the call. It is
			// deleted after dispatch, just as the string is deleted in GetTracker.
			IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendHit_Ljava_util_Map_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_sendHit_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_setAppOptOut_Z;
		static IntPtr id_setAppOptOut_Z;

		static Delegate GetSetAppOptOut_ZHandler ()
		{
			if (cb_setAppOptOut_Z == null)
				cb_setAppOptOut_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SetAppOptOut_Z));
			return cb_setAppOptOut_Z;
		}

		/// <summary>
		/// JNI booleans arrive as managed bools, so no conversion is needed before forwarding to
		/// the virtual SetAppOptOut.
		/// </summary>
		static void n_SetAppOptOut_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GoogleAnalytics __this = Java.Lang.Object.GetObject<GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAppOptOut (p0);
		}

		[Register ("setAppOptOut", "(Z)V", "GetSetAppOptOut_ZHandler")]
		public virtual void SetAppOptOut (bool p0)
		{
			if (id_setAppOptOut_Z == IntPtr.Zero)
				id_setAppOptOut_Z = JNIEnv.GetMethodID (class_ref, "setAppOptOut", "(Z)V");

			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setAppOptOut_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_setAppOptOut_Z, __args);
		}

		static Delegate cb_setDebug_Z;
		static IntPtr id_setDebug_Z;

		static Delegate GetSetDebug_ZHandler ()
		{
			if (cb_setDebug_Z == null)
				cb_setDebug_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SetDebug_Z));
			return cb_setDebug_Z;
		}

		/// <summary>
		/// Forwards Java's call to the virtual SetDebug, so a managed override receives it.
		/// </summary>
		static void n_SetDebug_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GoogleAnalytics __this = Java.Lang.Object.GetObject<GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDebug (p0);
		}

		[Register ("setDebug", "(Z)V", "GetSetDebug_ZHandler")]
		public virtual void SetDebug (bool p0)
		{
			if (id_setDebug_Z == IntPtr.Zero)
				id_setDebug_Z = JNIEnv.GetMethodID (class_ref, "setDebug", "(Z)V");

			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setDebug_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_setDebug_Z, __args);
		}

		/// <summary>
		/// Managed view of the Java callback interface. The third Register argument names the
		/// invoker type used to wrap Java objects that implement it.
		/// </summary>
		[Register ("com/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback", "", "Com.Google.Analytics.Tracking.Android.GoogleAnalytics/IAppOptOutCallbackInvoker")]
		public interface IAppOptOutCallback : IJavaObject, IDisposable
		{
			[Register ("reportAppOptOut", "(Z)V", "GetReportAppOptOut_ZHandler:Com.Google.Analytics.Tracking.Android.GoogleAnalytics/IAppOptOutCallbackInvoker, AnalyticsBinding")]
			void ReportAppOptOut (bool p0);
		}

		/// <summary>
		/// Wraps a Java object implementing AppOptOutCallback so that managed code can call
		/// ReportAppOptOut on it.
		/// </summary>
		[Register ("com/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback", DoNotGenerateAcw = true)]
		internal class IAppOptOutCallbackInvoker : Java.Lang.Object, IAppOptOutCallback, IJavaObject, IDisposable
		{
			/// <summary>
			/// Static reference to the interface type, used only by Validate to check instances.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback");

			/// <summary>
			/// Per-instance global reference to the wrapped object's concrete Java class. It serves
			/// as ThresholdClass and is the class against which reportAppOptOut is resolved.
			/// </summary>
			IntPtr class_ref;

			public static IAppOptOutCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IAppOptOutCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor call, before the wrapper is built, and throws
			/// InvalidCastException if the handle's object does not implement the callback
			/// interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.GoogleAnalytics.AppOptOutCallback"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and zeroes the field before base disposal, so a
			/// second Dispose call does not delete it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IAppOptOutCallbackInvoker (IntPtr handle, JniHandleOwnership transfer)
				: base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one so it
				// outlives the current JNI frame, and then the local reference is released.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IAppOptOutCallbackInvoker); }
			}

			static Delegate cb_reportAppOptOut_Z;
			/// <summary>
			/// An instance field rather than a static one, because the ID is resolved against this
			/// instance's own concrete class_ref, and different wrapped objects may have different
			/// classes.
			/// </summary>
			IntPtr id_reportAppOptOut_Z;

			static Delegate GetReportAppOptOut_ZHandler ()
			{
				if (cb_reportAppOptOut_Z == null)
					cb_reportAppOptOut_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_ReportAppOptOut_Z));
				return cb_reportAppOptOut_Z;
			}

			/// <summary>
			/// Entry point for Java calling into a managed IAppOptOutCallback implementation. It
			/// wraps the target without ownership and forwards the boolean.
			/// </summary>
			static void n_ReportAppOptOut_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				IAppOptOutCallback __this = Java.Lang.Object.GetObject<IAppOptOutCallback> (native__this, JniHandleOwnership.DoNotTransfer);
				__this.ReportAppOptOut (p0);
			}

			public void ReportAppOptOut (bool p0)
			{
				// Resolved lazily per instance against the concrete class of the wrapped Java
				// object.
				if (id_reportAppOptOut_Z == IntPtr.Zero)
					id_reportAppOptOut_Z = JNIEnv.GetMethodID (class_ref, "reportAppOptOut", "(Z)V");

				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);
				// There is no ThresholdType check here: the call is always a plain virtual JNI
				// call, so the Java object's own implementation runs.
				JNIEnv.CallVoidMethod (Handle, id_reportAppOptOut_Z, __args);
			}
		}
	}
}
