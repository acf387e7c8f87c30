/*
 * Exposes the Java class's integer payment-type constants as C# const fields, with the usual
 * binding plumbing to resolve the Java class and create a Java peer on construction.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixrerex.Securitypay {
	[global::Android.Runtime.Register ("com/ixrerex/securitypay/PayType", DoNotGenerateAcw=true)]
	public class PayType : global::Java.Lang.Object {
		/// <summary>
		/// Values are compile-time constants copied into calling assemblies, so they must stay
		/// equal to the Java fields named in Register, and callers need rebuilding after a change.
		/// </summary>
		[global::Android.Runtime.Register ("ALIPAY")]
		public const int Alipay = (int) 1000;

		[global::Android.Runtime.Register ("CMCARTOON")]
		public const int Cmcartoon = (int) 7000;

		[global::Android.Runtime.Register ("CMCC")]
		public const int Cmcc = (int) 4000;

		[global::Android.Runtime.Register ("CTCC")]
		public const int Ctcc = (int) 5000;

		[global::Android.Runtime.Register ("CUBROADBAND")]
		public const int Cubroadband = (int) 8000;

		[global::Android.Runtime.Register ("CUCC")]
		public const int Cucc = (int) 3001;

		[global::Android.Runtime.Register ("MM")]
		public const int Mm = (int) 6000;

		/// <summary>
		/// 2000 also appears in ReturnCode as PayMsgCancel, so an int alone does not show which set
		/// a value comes from.
		/// </summary>
		[global::Android.Runtime.Register ("PHONEPAY")]
		public const int Phonepay = (int) 2000;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixrerex/securitypay/PayType", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PayType); }
		}

		static IntPtr id_ctor;

		protected PayType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe PayType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (PayType)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor method ID is looked up once and cached in the static id_ctor.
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
