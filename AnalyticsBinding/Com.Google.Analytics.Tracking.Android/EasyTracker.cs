/*
 * Exposes the Java EasyTracker class to managed code through JNI. Each public member resolves its
 * Java method ID once, keeps it in a static field, and then calls the Java method on the cached
 * class reference or on the wrapped object's Handle. The static getters return wrappers around the
 * objects that Java's getInstance and getTracker return. The instance methods forward the activity
 * start, activity stop, dispatch and context calls. The Register attributes and the static n_
 * callbacks let Java call back into managed overrides when a managed subclass replaces one of
 * these virtual methods.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Util;

namespace Com.Google.Analytics.Tracking.Android {
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/EasyTracker", DoNotGenerateAcw=true)]
	public partial class EasyTracker : Java.Lang.Object {
		/// <summary>
		/// Cached class handle. It is zero until the first class_ref access, when FindClass fills
		/// it in through the ref argument so that later lookups reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/EasyTracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this exact binding class. The dispatch checks
		/// below use them to tell a plain wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EasyTracker); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object, and transfer says whether the
		/// wrapper takes over the given JNI reference. There is no public constructor, so managed
		/// code gets instances through Instance.
		/// </summary>
		protected EasyTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getInstance;
		public static global::Com.Google.Analytics.Tracking.Android.EasyTracker Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/google/analytics/tracking/android/EasyTracker;", "GetGetInstanceHandler")]
			get {
				// The method ID is looked up on first use only; IntPtr.Zero means it is not yet
				// resolved.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/google/analytics/tracking/android/EasyTracker;");
				// TransferLocalRef hands the local reference from the static call to the wrapper.
				// Each access makes a new JNI call rather than caching the returned object.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.EasyTracker> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTracker;
		public static global::Com.Google.Analytics.Tracking.Android.Tracker Tracker {
			[global::Android.Runtime.Register ("getTracker", "()Lcom/google/analytics/tracking/android/Tracker;", "GetGetTrackerHandler")]
			get {
				if (id_getTracker == IntPtr.Zero)
					id_getTracker = JNIEnv.GetStaticMethodID (class_ref, "getTracker", "()Lcom/google/analytics/tracking/android/Tracker;");
				// Uses the same lazy lookup and ownership transfer as Instance, but for the static
				// getTracker method.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getTracker), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the Java-to-managed callback delegate. The static field keeps it reachable for as
		/// long as Java may still call it.
		/// </summary>
		static Delegate cb_activityStart_Landroid_app_Activity_;
		static IntPtr id_activityStart_Landroid_app_Activity_;

/// <summary>
/// This method is named in ActivityStart's Register attribute. The runtime calls it to get the
/// native entry point when a managed subclass overrides ActivityStart, and the wrapper delegate is
/// built only once.
/// </summary>
static Delegate GetActivityStart_Landroid_app_Activity_Handler ()
		{
			if (cb_activityStart_Landroid_app_Activity_ == null)
				cb_activityStart_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ActivityStart_Landroid_app_Activity_);
			return cb_activityStart_Landroid_app_Activity_;
		}

static void n_ActivityStart_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Uses DoNotTransfer because the JNI references belong to the Java caller's frame, so
			// the wrappers only borrow them for this call.
			global::Com.Google.Analytics.Tracking.Android.EasyTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.EasyTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a managed override of ActivityStart is the code that
			// runs.
			__this.ActivityStart (p0);
		}

		[global::Android.Runtime.Register ("activityStart", "(Landroid/app/Activity;)V", "GetActivityStart_Landroid_app_Activity_Handler")]
		public virtual void ActivityStart (global::Android.App.Activity p0)
		{
			if (id_activityStart_Landroid_app_Activity_ == IntPtr.Zero)
				id_activityStart_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "activityStart", "(Landroid/app/Activity;)V");
			// For the exact type this is a normal virtual Java call. For a managed subclass the
			// call is nonvirtual against this class, so Java runs its own activityStart instead of
			// routing back to the managed override. Without that, base.ActivityStart would recurse
			// without end.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_activityStart_Landroid_app_Activity_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_activityStart_Landroid_app_Activity_, new JValue (p0));
		}

		static Delegate cb_activityStop_Landroid_app_Activity_;
		static IntPtr id_activityStop_Landroid_app_Activity_;

static Delegate GetActivityStop_Landroid_app_Activity_Handler ()
		{
			if (cb_activityStop_Landroid_app_Activity_ == null)
				cb_activityStop_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ActivityStop_Landroid_app_Activity_);
			return cb_activityStop_Landroid_app_Activity_;
		}

/// <summary>
/// Works the same way as the ActivityStart bridge, but for activityStop.
/// </summary>
static void n_ActivityStop_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.EasyTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.EasyTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ActivityStop (p0);
		}

		[global::Android.Runtime.Register ("activityStop", "(Landroid/app/Activity;)V", "GetActivityStop_Landroid_app_Activity_Handler")]
		public virtual void ActivityStop (global::Android.App.Activity p0)
		{
			if (id_activityStop_Landroid_app_Activity_ == IntPtr.Zero)
				id_activityStop_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "activityStop", "(Landroid/app/Activity;)V");
			// Makes the same exact-type versus subclass choice as ActivityStart, so
			// base.ActivityStop does not call back into the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_activityStop_Landroid_app_Activity_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_activityStop_Landroid_app_Activity_, new JValue (p0));
		}

		static Delegate cb_dispatch;
		static IntPtr id_dispatch;

static Delegate GetDispatchHandler ()
		{
			if (cb_dispatch == null)
				cb_dispatch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispatch);
			return cb_dispatch;
		}

/// <summary>
/// dispatch takes no arguments, so this callback only unwraps the receiver.
/// </summary>
static void n_Dispatch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.EasyTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.EasyTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispatch ();
		}

		[global::Android.Runtime.Register ("dispatch", "()V", "GetDispatchHandler")]
		public virtual void Dispatch ()
		{
			if (id_dispatch == IntPtr.Zero)
				id_dispatch = JNIEnv.GetMethodID (class_ref, "dispatch", "()V");
			// For a subclass the nonvirtual path binds the call to Java's own dispatch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_dispatch);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_dispatch);
		}

		static Delegate cb_setContext_Landroid_content_Context_;
		static IntPtr id_setContext_Landroid_content_Context_;

static Delegate GetSetContext_Landroid_content_Context_Handler ()
		{
			if (cb_setContext_Landroid_content_Context_ == null)
				cb_setContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContext_Landroid_content_Context_);
			return cb_setContext_Landroid_content_Context_;
		}

static void n_SetContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.EasyTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.EasyTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			// The Context argument is unwrapped the same way as the Activity in the activity
			// callbacks.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetContext (p0);
		}

		[global::Android.Runtime.Register ("setContext", "(Landroid/content/Context;)V", "GetSetContext_Landroid_content_Context_Handler")]
		public virtual void SetContext (global::Android.Content.Context p0)
		{
			if (id_setContext_Landroid_content_Context_ == IntPtr.Zero)
				id_setContext_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "setContext", "(Landroid/content/Context;)V");
			// new JValue(p0) passes the wrapped Context's handle. For a subclass the nonvirtual
			// call again targets Java's own setContext.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setContext_Landroid_content_Context_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setContext_Landroid_content_Context_, new JValue (p0));
		}
	}
}
