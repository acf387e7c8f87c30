/*
 * Mirrors the Java class's integer result codes as C# constants; the set holds 0 for success, 2000
 * for cancel, a contiguous failure range 1000 to 1033, and a separate group of PAY_MSG_STATUS
 * values (-1, 1, 3, 4, 5, 11). The rest is the same binding plumbing as the other wrappers: cached
 * class lookup, threshold overrides and a constructor that creates the Java peer.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixrerex.Securitypay {
	[global::Android.Runtime.Register ("com/ixrerex/securitypay/ReturnCode", DoNotGenerateAcw=true)]
	public class ReturnCode : global::Java.Lang.Object {
		/// <summary>
		/// The constants are listed by Java name, not by value; sorted, the failure codes run 1000
		/// through 1033 with no gaps, so a new one must not reuse a taken number.
		/// </summary>
		[global::Android.Runtime.Register ("PAY_MSG_ALIPAY_CHECKSIGN_FAILURE")]
		public const int PayMsgAlipayChecksignFailure = (int) 1006;

		[global::Android.Runtime.Register ("PAY_MSG_ALIPAY_FAILURE_SPNOTEXIST")]
		public const int PayMsgAlipayFailureSpnotexist = (int) 1007;

		[global::Android.Runtime.Register ("PAY_MSG_APPINFO_ERROR")]
		public const int PayMsgAppinfoError = (int) 1016;

		[global::Android.Runtime.Register ("PAY_MSG_APP_CHECKSIGN_ERROR")]
		public const int PayMsgAppChecksignError = (int) 1017;

		[global::Android.Runtime.Register ("PAY_MSG_BILL_INVALID_SIGN")]
		public const int PayMsgBillInvalidSign = (int) 1012;

		[global::Android.Runtime.Register ("PAY_MSG_BILL_NOORDER")]
		public const int PayMsgBillNoorder = (int) 1009;

		[global::Android.Runtime.Register ("PAY_MSG_BILL_PAYCODE_ERR")]
		public const int PayMsgBillPaycodeErr = (int) 1010;

		[global::Android.Runtime.Register ("PAY_MSG_BILL_PAYCODE_NULL")]
		public const int PayMsgBillPaycodeNull = (int) 1011;

		[global::Android.Runtime.Register ("PAY_MSG_BILL_SMS_ERR")]
		public const int PayMsgBillSmsErr = (int) 1013;

		/// <summary>
		/// Cancel sits outside the 1000 to 1033 failure range, so a range check like code &gt;=
		/// 1000 &amp;&amp; code &lt;= 1033 does not count it as a failure.
		/// </summary>
		[global::Android.Runtime.Register ("PAY_MSG_CANCEL")]
		public const int PayMsgCancel = (int) 2000;

		[global::Android.Runtime.Register ("PAY_MSG_CHANELID_ERROR")]
		public const int PayMsgChanelidError = (int) 1019;

		[global::Android.Runtime.Register ("PAY_MSG_CTCC_INVOKE_ERROR")]
		public const int PayMsgCtccInvokeError = (int) 1029;

		[global::Android.Runtime.Register ("PAY_MSG_CTPAYINIT_ERROR")]
		public const int PayMsgCtpayinitError = (int) 1020;

		[global::Android.Runtime.Register ("PAY_MSG_CUCC_INVOKE_ERROR")]
		public const int PayMsgCuccInvokeError = (int) 1032;

		/// <summary>
		/// 1000 is the lowest failure code; the rest of that range counts up from here, e.g.
		/// INVALIDGOOD 1001 and NOPAYINFO 1002.
		/// </summary>
		[global::Android.Runtime.Register ("PAY_MSG_FAILURE")]
		public const int PayMsgFailure = (int) 1000;

		[global::Android.Runtime.Register ("PAY_MSG_FAILURE_INVALIDGOOD")]
		public const int PayMsgFailureInvalidgood = (int) 1001;

		[global::Android.Runtime.Register ("PAY_MSG_FAILURE_NOPAYINFO")]
		public const int PayMsgFailureNopayinfo = (int) 1002;

		[global::Android.Runtime.Register ("PAY_MSG_FAILURE_NOPAYMETHOD")]
		public const int PayMsgFailureNopaymethod = (int) 1003;

		[global::Android.Runtime.Register ("PAY_MSG_FEEINFO_ERROR")]
		public const int PayMsgFeeinfoError = (int) 1015;

		[global::Android.Runtime.Register ("PAY_MSG_FEENAME_ERROR")]
		public const int PayMsgFeenameError = (int) 1018;

		[global::Android.Runtime.Register ("PAY_MSG_ISREPEAT")]
		public const int PayMsgIsrepeat = (int) 1008;

		[global::Android.Runtime.Register ("PAY_MSG_JSON_ERROR")]
		public const int PayMsgJsonError = (int) 1014;

		[global::Android.Runtime.Register ("PAY_MSG_METHOD_TOO_FAST_ERROR")]
		public const int PayMsgMethodTooFastError = (int) 1023;

		[global::Android.Runtime.Register ("PAY_MSG_MM_INVOKE_ERROR")]
		public const int PayMsgMmInvokeError = (int) 1033;

		[global::Android.Runtime.Register ("PAY_MSG_NUMBERFORMAT_ERROR")]
		public const int PayMsgNumberformatError = (int) 1028;

		[global::Android.Runtime.Register ("PAY_MSG_PARAM_ERROR")]
		public const int PayMsgParamError = (int) 1022;

		[global::Android.Runtime.Register ("PAY_MSG_PAYSETTINGS_FAILURE")]
		public const int PayMsgPaysettingsFailure = (int) 1004;

		[global::Android.Runtime.Register ("PAY_MSG_PAYSETTINGS_FAILURE_NOTINIT")]
		public const int PayMsgPaysettingsFailureNotinit = (int) 1005;

		[global::Android.Runtime.Register ("PAY_MSG_PURCHASE_INIT_ERROR")]
		public const int PayMsgPurchaseInitError = (int) 1025;

		[global::Android.Runtime.Register ("PAY_MSG_SEND_MESSAGE_ERROR")]
		public const int PayMsgSendMessageError = (int) 1024;

		[global::Android.Runtime.Register ("PAY_MSG_SERVICE_CODE_ERROR")]
		public const int PayMsgServiceCodeError = (int) 1021;

		[global::Android.Runtime.Register ("PAY_MSG_SIMCARD_ERROR")]
		public const int PayMsgSimcardError = (int) 1027;

		/// <summary>
		/// The STATUS values occupy a small range of their own (-1 to 11), so none collides with 0,
		/// 2000 or the 1000-range codes; no STATUS constant has the value 2 or any of 6 to 10.
		/// </summary>
		[global::Android.Runtime.Register ("PAY_MSG_STATUS_PAYFAILED")]
		public const int PayMsgStatusPayfailed = (int) 11;

		/// <summary>
		/// -1 is the only negative code, so a check like code &lt; 0 isolates it.
		/// </summary>
		[global::Android.Runtime.Register ("PAY_MSG_STATUS_QUERY_FAILED")]
		public const int PayMsgStatusQueryFailed = (int) -1;

		[global::Android.Runtime.Register ("PAY_MSG_STATUS_REFUNDING")]
		public const int PayMsgStatusRefunding = (int) 4;

		[global::Android.Runtime.Register ("PAY_MSG_STATUS_REFUND_SUCCESS")]
		public const int PayMsgStatusRefundSuccess = (int) 5;

		[global::Android.Runtime.Register ("PAY_MSG_STATUS_REQUEST")]
		public const int PayMsgStatusRequest = (int) 1;

		[global::Android.Runtime.Register ("PAY_MSG_STATUS_SUCCESS")]
		public const int PayMsgStatusSuccess = (int) 3;

		/// <summary>
		/// 0 is the only zero code here; every other constant is nonzero, so code == 0 alone
		/// identifies this result.
		/// </summary>
		[global::Android.Runtime.Register ("PAY_MSG_SUCCESS")]
		public const int PayMsgSuccess = (int) 0;

		[global::Android.Runtime.Register ("PAY_MSG_TIME_OUT")]
		public const int PayMsgTimeOut = (int) 1026;

		[global::Android.Runtime.Register ("PAY_MSG_UNCORRECT_BUILD_ERROR")]
		public const int PayMsgUncorrectBuildError = (int) 1030;

		[global::Android.Runtime.Register ("PAY_MSG_UNICOM_BROADBAND_INVOKE_ERROR")]
		public const int PayMsgUnicomBroadbandInvokeError = (int) 1031;

		/// <summary>
		/// java_class_handle is filled by FindClass on first access to class_ref and reused after
		/// that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixrerex/securitypay/ReturnCode", ref java_class_handle);
			}
		}

		/// <summary>
		/// These overrides tell the Java.Lang.Object base which Java class and managed type this
		/// wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ReturnCode); }
		}

		static IntPtr id_ctor;

		/// <summary>
		/// Runtime entry point for wrapping an existing Java reference; transfer states whether
		/// this wrapper takes ownership of it.
		/// </summary>
		protected ReturnCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe ReturnCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java object is built from the subclass's own Java
				// type, found via GetType, instead of this class's constructor ID.
				if (GetType () != typeof (ReturnCode)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the new local JNI reference to SetHandle, which takes
				// ownership of it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
