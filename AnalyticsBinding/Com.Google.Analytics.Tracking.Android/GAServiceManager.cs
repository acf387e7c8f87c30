/*
 * Wraps the Java GAServiceManager class so managed code can fetch its shared instance and call
 * dispatch, setDispatchPeriod and updateConnectivityStatus through JNI. Each method resolves its
 * Java method ID on first call, caches it in a static field and reuses it; every lookup goes
 * through class_ref. Each Get*Handler builds a delegate around its n_* callback so Java can reach
 * the managed override: the callback maps the Java this pointer to its managed peer without taking
 * ownership and calls the virtual method. The virtual methods call Java virtually when the object
 * is exactly this type and non-virtually otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using JavaCharSequence = Java.Lang.ICharSequence;
using JavaObject = Java.Lang.Object;

namespace Com.Google.Analytics.Tracking.Android { 
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/GAServiceManager", DoNotGenerateAcw=true)]
	public class GAServiceManager : Java.Lang.Object, IServiceManager {

		/// <summary>
		/// Filled in by FindClass on first use; class_ref passes it by ref, so later reads reuse
		/// the cached handle instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/GAServiceManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType drive the dispatch check in each method below: a
		/// GetType() that differs from ThresholdType means a managed subclass, and the call is then
		/// aimed at ThresholdClass non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (GAServiceManager); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer takes over that JNI
		/// reference.
		/// </summary>
		protected GAServiceManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getInstance;
		public static unsafe Com.Google.Analytics.Tracking.Android.GAServiceManager Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/google/analytics/tracking/android/GAServiceManager;", "GetGetInstanceHandler")]
			get {
				// A zero ID means not yet resolved, so the static method lookup happens once per
				// process.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/google/analytics/tracking/android/GAServiceManager;");
				// getInstance returns a local reference, and TransferLocalRef hands it to the
				// peer, so it is not deleted here.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GAServiceManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_dispatch;
		static Delegate GetDispatchHandler ()
		{
			// Built once and kept in a static field, so the delegate stays reachable for as long
			// as Java may call it.
			if (cb_dispatch == null)
				cb_dispatch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispatch);
			return cb_dispatch;
		}

		static void n_Dispatch (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller for the length of
			// this callback.
			Com.Google.Analytics.Tracking.Android.GAServiceManager __this = Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GAServiceManager> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispatch ();
		}

		static IntPtr id_dispatch;
		[Register ("dispatch", "()V", "GetDispatchHandler")]
		public virtual unsafe void Dispatch ()
		{
			if (id_dispatch == IntPtr.Zero)
				id_dispatch = JNIEnv.GetMethodID (class_ref, "dispatch", "()V");
			// From a managed subclass that overrides Dispatch, a virtual Java call could be routed
			// back into that override; the non-virtual call runs the Java implementation directly.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_dispatch);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_dispatch);
		}

		static Delegate cb_setDispatchPeriod_I;
		static Delegate GetSetDispatchPeriod_IHandler ()
		{
			if (cb_setDispatchPeriod_I == null)
				cb_setDispatchPeriod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDispatchPeriod_I);
			return cb_setDispatchPeriod_I;
		}

		static void n_SetDispatchPeriod_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Google.Analytics.Tracking.Android.GAServiceManager __this = Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GAServiceManager> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDispatchPeriod (p0);
		}

		static IntPtr id_setDispatchPeriod_I;
		[Register ("setDispatchPeriod", "(I)V", "GetSetDispatchPeriod_IHandler")]
		public virtual unsafe void SetDispatchPeriod (int p0)
		{
			if (id_setDispatchPeriod_I == IntPtr.Zero)
				id_setDispatchPeriod_I = JNIEnv.GetMethodID (class_ref, "setDispatchPeriod", "(I)V");
			// p0 goes to Java as a JNI int with no range check on the managed side.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDispatchPeriod_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setDispatchPeriod_I, new JValue (p0));
		}

		static Delegate cb_updateConnectivityStatus_Z;
		static Delegate GetUpdateConnectivityStatus_ZHandler ()
		{
			if (cb_updateConnectivityStatus_Z == null)
				cb_updateConnectivityStatus_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UpdateConnectivityStatus_Z);
			return cb_updateConnectivityStatus_Z;
		}

		static void n_UpdateConnectivityStatus_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Com.Google.Analytics.Tracking.Android.GAServiceManager __this = Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GAServiceManager> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateConnectivityStatus (p0);
		}

		static IntPtr id_updateConnectivityStatus_Z;
		[Register ("updateConnectivityStatus", "(Z)V", "GetUpdateConnectivityStatus_ZHandler")]
		public virtual unsafe void UpdateConnectivityStatus (bool p0)
		{
			if (id_updateConnectivityStatus_Z == IntPtr.Zero)
				id_updateConnectivityStatus_Z = JNIEnv.GetMethodID (class_ref, "updateConnectivityStatus", "(Z)V");
			// p0 is wrapped as a JNI boolean; the same virtual or non-virtual choice applies as in
			// Dispatch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateConnectivityStatus_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_updateConnectivityStatus_Z, new JValue (p0));
		}

	}
}
