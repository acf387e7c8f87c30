/*
 * Wraps a nested Java TimerTask subclass so that managed code can call its run method and managed
 * subclasses can override it. It uses the outer class's pattern: a lazily cached class handle, a
 * lazily resolved method ID, and an n_Run callback that the runtime registers through
 * GetRunHandler. Run overrides TimerTask.Run, so a managed call reaches this Java class's run.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Com.Google.Analytics.Tracking.Android {
public partial class EasyTracker {
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/EasyTracker$NotInForegroundTimerTask", DoNotGenerateAcw=true)]
		public class NotInForegroundTimerTask : global::Java.Util.TimerTask {
			/// <summary>
			/// This class handle is separate from the outer EasyTracker's, and it is cached on the
			/// first class_ref access.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/EasyTracker$NotInForegroundTimerTask", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (NotInForegroundTimerTask); }
			}

			protected NotInForegroundTimerTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_run;
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}
	
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Analytics.Tracking.Android.EasyTracker.NotInForegroundTimerTask __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.EasyTracker.NotInForegroundTimerTask> (native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
	
			static IntPtr id_run;
			[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
			public override void Run ()
			{
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				// For the exact type this is a virtual call. A managed subclass gets a nonvirtual
				// call bound to this class's run, so base.Run does not loop back into the
				// override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_run);
			}
		}

		
	}
}
