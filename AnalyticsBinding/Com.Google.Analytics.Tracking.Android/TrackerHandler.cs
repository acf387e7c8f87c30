/*
 * Lets managed code call a Java object that implements the TrackerHandler interface, and lets Java
 * call managed implementations of it. The invoker wraps a JNI handle. Its constructor checks the
 * handle's type and keeps a global reference to its class. The CloseTracker and SendHit wrappers
 * use that reference to look up and cache method IDs before calling into Java. In the other
 * direction, the Get...Handler methods named in the interface's Register attributes return cached
 * delegates. Their static n_ methods turn raw handles back into managed objects and call the
 * interface method.
 */
using System;
using Android.Runtime;


namespace Com.Google.Analytics.Tracking.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='TrackerHandler']"
	[global::Android.Runtime.RegisterAttribute("com/google/analytics/tracking/android/TrackerHandler", DoNotGenerateAcw=true)]
	internal class ITrackerHandlerInvoker : global::Java.Lang.Object, global::Com.Google.Analytics.Tracking.Android.ITrackerHandler {

		/// <summary>
		/// Resolved once, when the type is initialized. Validate uses it to test whether a handle
		/// implements the Java interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/TrackerHandler");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, owned by this instance and
		/// released in Dispose. It is used for method ID lookups and returned as ThresholdClass.
		/// </summary>
		IntPtr class_ref;

		public static ITrackerHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITrackerHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so an incompatible handle throws InvalidCastException
		/// before the wrapper takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (String.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.TrackerHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is checked and then zeroed, so a second Dispose call does not delete the
			// same global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITrackerHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid within the current JNI
			// frame. It is promoted to a global one so class_ref outlives this call, and the local
			// one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITrackerHandlerInvoker); }
		}

		static Delegate cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		static Delegate GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			// The delegate is built on the first request and kept in a static field, so every
			// later request returns the same delegate.
			if (cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_);
			return cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		static void n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because these handles belong to the Java caller, so the
			// wrappers must not delete them.
			global::Com.Google.Analytics.Tracking.Android.ITrackerHandler __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITrackerHandler> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Analytics.Tracking.Android.Tracker p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CloseTracker (p0);
		}

		IntPtr id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		public void CloseTracker (global::Com.Google.Analytics.Tracking.Android.Tracker p0)
		{
			// The method ID is looked up against class_ref on the first call and cached in this
			// instance for later calls.
			if (id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
				id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");
			JNIEnv.CallVoidMethod (Handle, id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_, new JValue (p0));
		}

		static Delegate cb_sendHit_Ljava_util_Map_;
		static Delegate GetSendHit_Ljava_util_Map_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_ == null)
				cb_sendHit_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_);
			return cb_sendHit_Ljava_util_Map_;
		}

		static void n_SendHit_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.ITrackerHandler __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITrackerHandler> (native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Map is exposed as a dictionary over the caller's handle, again without
			// taking ownership of it.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0);
		}

		IntPtr id_sendHit_Ljava_util_Map_;
		public void SendHit (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_sendHit_Ljava_util_Map_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;)V");
			// The dictionary is converted to a local JNI reference for the call. That reference is
			// deleted right after, so repeated calls do not pile up local references.
			IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
			JNIEnv.CallVoidMethod (Handle, id_sendHit_Ljava_util_Map_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='TrackerHandler']"
	[Register ("com/google/analytics/tracking/android/TrackerHandler", "", "Com.Google.Analytics.Tracking.Android.ITrackerHandlerInvoker")]
	public interface ITrackerHandler : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='TrackerHandler']/method[@name='closeTracker' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Tracker']]"
		[Register ("closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler:Com.Google.Analytics.Tracking.Android.ITrackerHandlerInvoker, AnalyticsBinding")]
		void CloseTracker (global::Com.Google.Analytics.Tracking.Android.Tracker p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='TrackerHandler']/method[@name='sendHit' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("sendHit", "(Ljava/util/Map;)V", "GetSendHit_Ljava_util_Map_Handler:Com.Google.Analytics.Tracking.Android.ITrackerHandlerInvoker, AnalyticsBinding")]
		void SendHit (global::System.Collections.Generic.IDictionary<string, string> p0);

	}
}
