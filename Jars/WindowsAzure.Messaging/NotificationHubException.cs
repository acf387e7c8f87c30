/*
 * Wraps the Java NotificationHubException so an instance coming from Java can be handled as a
 * managed exception and its integer status code read. StatusCode caches its method ID on first
 * use, calls Java virtually for the exact type and non-virtually against this class for
 * subclasses, and has a callback so Java can read a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace WindowsAzure.Messaging {
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHubException", DoNotGenerateAcw=true)]
	public partial class NotificationHubException : global::Java.Lang.Exception {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/NotificationHubException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NotificationHubException); }
		}

		protected NotificationHubException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getStatusCode;
#pragma warning disable 0169
		static Delegate GetGetStatusCodeHandler ()
		{
			if (cb_getStatusCode == null)
				cb_getStatusCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatusCode);
			return cb_getStatusCode;
		}

		/// <summary>
		/// The status is a plain int, so no reference conversion or cleanup is needed when it is
		/// returned to Java.
		/// </summary>
		static int n_GetStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			NotificationHubException __this = global::Java.Lang.Object.GetObject<NotificationHubException> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StatusCode;
		}
#pragma warning restore 0169
		static IntPtr id_getStatusCode;
		public unsafe virtual int StatusCode {
			[Register ("getStatusCode", "()I", "GetGetStatusCodeHandler")]
			get {
				if (id_getStatusCode == IntPtr.Zero)
					id_getStatusCode = JNIEnv.GetMethodID (class_ref, "getStatusCode", "()I");
				// Dispatch follows the same threshold rule, so a subclass override that calls base
				// does not recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getStatusCode);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_getStatusCode);
			}
		}

	}
}
