/*
 * Declares a managed wrapper for a nested Java Tracker subclass. It adds no members, and only the
 * runtime creates it, from an existing Java handle through its protected constructor.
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
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/EasyTracker$NoopTracker", DoNotGenerateAcw=true)]
		public class NoopTracker : global::Com.Google.Analytics.Tracking.Android.Tracker {
			protected NoopTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
