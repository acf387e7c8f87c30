/*
 * Lets managed code call a Java object that implements IAnalyticsService, and lets Java call back
 * into managed implementations of that interface. The constructor checks through Validate that the
 * handle is an instance of the Java interface, then keeps a global reference to the object's own
 * class in class_ref; method IDs are resolved against that class on first use and cached per
 * instance. Each n_* callback converts its JNI arguments into managed types without taking
 * ownership and forwards to the interface method. Dispose frees the class reference before the
 * base class releases the object.
 */
using System;

using Android.Runtime;
using Android.OS;
using System.Collections;
using System.Collections.Generic;
using Com.Google.Analytics.Tracking.Android;

namespace Com.Google.Android.Gms.Analytics.Internal {
	[global::Android.Runtime.RegisterAttribute("com/google/android/gms/analytics/internal/IAnalyticsService", DoNotGenerateAcw=true)]
	internal class IAnalyticsServiceInvoker : Java.Lang.Object, IAnalyticsService {

		/// <summary>
		/// Resolved once when the type is initialized and used only by Validate for the instance
		/// check.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/analytics/internal/IAnalyticsService");

		/// <summary>
		/// Per-instance global reference to the object's runtime class, since objects implementing
		/// the interface may belong to different Java classes.
		/// </summary>
		IntPtr class_ref;

		public static Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor sees the handle; a handle that is not an
		/// IAnalyticsService throws InvalidCastException naming both the actual and the expected
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.analytics.internal.IAnalyticsService"));
			return handle;
		}

		/// <summary>
		/// Resetting class_ref to zero after deleting it means a second Dispose skips
		/// DeleteGlobalRef.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAnalyticsServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference valid only in the current JNI frame; it is
			// promoted to a global reference so method lookups work later, and the local copy is
			// then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IAnalyticsServiceInvoker); }
		}

		static Delegate cb_clearHits;
		static Delegate GetClearHitsHandler ()
		{
			if (cb_clearHits == null)
				cb_clearHits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearHits);
			return cb_clearHits;
		}

		static void n_ClearHits (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __this = Java.Lang.Object.GetObject<Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearHits ();
		}

		/// <summary>
		/// An instance field, because the ID comes from this object's class_ref rather than a
		/// shared class.
		/// </summary>
		IntPtr id_clearHits;

		public void ClearHits ()
		{
			if (id_clearHits == IntPtr.Zero)
				id_clearHits = JNIEnv.GetMethodID (class_ref, "clearHits", "()V");
				// Always a virtual call, with no non-virtual branch as in GAServiceManager.
				JNIEnv.CallVoidMethod (Handle, id_clearHits);
		}

		static Delegate cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		static Delegate GetSendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == null)
				cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_);
			return cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		}

		static void n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __this = Java.Lang.Object.GetObject<Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (native__this, JniHandleOwnership.DoNotTransfer);
			// The map, string and list are wrapped without taking their references, which stay
			// owned by the Java caller.
			System.Collections.IDictionary p0 = (System.Collections.IDictionary) global::Android.Runtime.JavaDictionary.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			System.Collections.Generic.IList<Command> p3 = (System.Collections.Generic.IList<Command>) global::Android.Runtime.JavaList<Command>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0, p1, p2, p3);
		}

		IntPtr id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		public void SendHit (System.Collections.IDictionary p0, long p1, string p2, System.Collections.Generic.IList<Command> p3)
		{
			if (id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;JLjava/lang/String;Ljava/util/List;)V");
				// Each of the three object arguments gets a new local reference, and p1 goes as a
				// JNI long; all three references are deleted after the call.
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = global::Android.Runtime.JavaList<Command>.ToLocalJniHandle (p3);
				JNIEnv.CallVoidMethod (Handle, id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		static Delegate cb_asBinder;
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __this = Java.Lang.Object.GetObject<Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (native__this, JniHandleOwnership.DoNotTransfer);
			// The binder is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}

		IntPtr id_asBinder;

		public global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
				// TransferLocalRef gives the returned local reference to the managed IBinder peer.
				return Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

	}
}
