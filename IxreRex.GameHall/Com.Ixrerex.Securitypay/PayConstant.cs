/*
 * Wraps a Java class that has no bound members besides constructors; the Java class is resolved
 * once and each managed instance owns its Java peer.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixrerex.Securitypay {
	[global::Android.Runtime.Register ("com/ixrerex/securitypay/PayConstant", DoNotGenerateAcw=true)]
	public class PayConstant : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on first use and reuses it afterwards.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixrerex/securitypay/PayConstant", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PayConstant); }
		}

		static IntPtr id_ctor;

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over the JNI
		/// reference.
		/// </summary>
		protected PayConstant (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe PayConstant () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java class, so it is created from GetType
				// rather than from this class's cached constructor ID.
				if (GetType () != typeof (PayConstant)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
