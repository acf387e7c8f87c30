/*
 * Exposes a Java analytics Transaction, its nested Item, and a builder for each to C# through JNI,
 * with each wrapper holding the handle of one Java object. Every member follows the same path:
 * class_ref resolves the Java class, the member looks up its method ID once into a static field,
 * and then it calls that method on this object's Handle and converts the result back to managed
 * form. A Transaction.Builder is made from a string and a long, setters can be chained, and Build
 * returns a Transaction wrapper. Item.Builder yields Item wrappers in the same way, and those can
 * be passed to AddItem. Managed strings become Java local references before each call and are
 * released afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace Com.Google.Analytics.Tracking.Android {
	/// <summary>
	/// Binds a Java Transaction object that managed code only reads and extends with items. Its
	/// only constructor is internal, so callers get instances from Transaction.Builder.Build rather
	/// than with new.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/Transaction", DoNotGenerateAcw=true)]
	public sealed class Transaction : global::Java.Lang.Object {
		/// <summary>
		/// Holds the cached Java class reference, which is IntPtr.Zero until class_ref first runs;
		/// each wrapper type keeps its own.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// FindClass looks up the class only while the field is still zero and writes the
				// result through the ref argument, so later calls reuse the cached handle. Every
				// GetMethodID in this class is resolved against this reference.
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java.Lang.Object base uses ThresholdClass and ThresholdType to know which Java class
		/// and managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Transaction); }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java Transaction reference, such as the one
		/// Builder.Build returns, without creating a new Java object; transfer says whether the
		/// wrapper takes over that reference.
		/// </summary>
		internal Transaction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the JNI method ID, where zero means not yet looked up; each property below uses
		/// the same lazy check-then-store step so the name and signature lookup runs only on first
		/// access.
		/// </summary>
		static IntPtr id_getAffiliation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getAffiliation' and count(parameter)=0]"
		public string Affiliation {
			[global::Android.Runtime.RegisterAttribute ("getAffiliation", "()Ljava/lang/String;", "GetGetAffiliationHandler")]
			get {
				if (id_getAffiliation == IntPtr.Zero)
					id_getAffiliation = JNIEnv.GetMethodID (class_ref, "getAffiliation", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference to a Java string; TransferLocalRef
				// lets GetString release that reference after converting it, so repeated reads do
				// not pile up local references.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getAffiliation), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCurrencyCode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getCurrencyCode' and count(parameter)=0]"
		public string CurrencyCode {
			[global::Android.Runtime.RegisterAttribute ("getCurrencyCode", "()Ljava/lang/String;", "GetGetCurrencyCodeHandler")]
			get {
				if (id_getCurrencyCode == IntPtr.Zero)
					id_getCurrencyCode = JNIEnv.GetMethodID (class_ref, "getCurrencyCode", "()Ljava/lang/String;");
				// Reads the same way as Affiliation, with the string reference released once it
				// has been converted.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getCurrencyCode), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getItems;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getItems' and count(parameter)=0]"
		public global::System.Collections.Generic.IList<global::Com.Google.Analytics.Tracking.Android.Transaction.Item> Items {
			[global::Android.Runtime.RegisterAttribute ("getItems", "()Ljava/util/List;", "GetGetItemsHandler")]
			get {
				if (id_getItems == IntPtr.Zero)
					id_getItems = JNIEnv.GetMethodID (class_ref, "getItems", "()Ljava/util/List;");
				// The signature "()Ljava/util/List;" means no arguments and a java.util.List
				// result; FromJniHandle wraps that list so its elements come back typed as
				// Transaction.Item wrappers.
				return global::Android.Runtime.JavaList<global::Com.Google.Analytics.Tracking.Android.Transaction.Item>.FromJniHandle (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getItems), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getShippingCostInMicros;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getShippingCostInMicros' and count(parameter)=0]"
		public long ShippingCostInMicros {
			[global::Android.Runtime.RegisterAttribute ("getShippingCostInMicros", "()J", "GetGetShippingCostInMicrosHandler")]
			get {
				if (id_getShippingCostInMicros == IntPtr.Zero)
					id_getShippingCostInMicros = JNIEnv.GetMethodID (class_ref, "getShippingCostInMicros", "()J");
				// "()J" means no arguments and a Java long result, so CallLongMethod returns the
				// primitive directly and there is no reference to release.
				return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_getShippingCostInMicros);
			}
		}

		static IntPtr id_getTotalCostInMicros;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getTotalCostInMicros' and count(parameter)=0]"
		public long TotalCostInMicros {
			[global::Android.Runtime.RegisterAttribute ("getTotalCostInMicros", "()J", "GetGetTotalCostInMicrosHandler")]
			get {
				if (id_getTotalCostInMicros == IntPtr.Zero)
					id_getTotalCostInMicros = JNIEnv.GetMethodID (class_ref, "getTotalCostInMicros", "()J");
				// Same primitive long call as ShippingCostInMicros, but against the
				// getTotalCostInMicros method ID.
				return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_getTotalCostInMicros);
			}
		}

		static IntPtr id_getTotalTaxInMicros;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getTotalTaxInMicros' and count(parameter)=0]"
		public long TotalTaxInMicros {
			[global::Android.Runtime.RegisterAttribute ("getTotalTaxInMicros", "()J", "GetGetTotalTaxInMicrosHandler")]
			get {
				if (id_getTotalTaxInMicros == IntPtr.Zero)
					id_getTotalTaxInMicros = JNIEnv.GetMethodID (class_ref, "getTotalTaxInMicros", "()J");
				// Same primitive long call again; nothing in this wrapper relates the three cost
				// values to one another.
				return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_getTotalTaxInMicros);
			}
		}

		static IntPtr id_getTransactionId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getTransactionId' and count(parameter)=0]"
		public string TransactionId {
			[global::Android.Runtime.RegisterAttribute ("getTransactionId", "()Ljava/lang/String;", "GetGetTransactionIdHandler")]
			get {
				if (id_getTransactionId == IntPtr.Zero)
					id_getTransactionId = JNIEnv.GetMethodID (class_ref, "getTransactionId", "()Ljava/lang/String;");
				// Returns the identifier string through the same convert-and-release path as the
				// other string getters.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getTransactionId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for addItem; the "$" in its signature is how JNI names the nested Item class.
		/// </summary>
		static IntPtr id_addItem_Lcom_google_analytics_tracking_android_Transaction_Item_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='addItem' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction.Item']]"
		[global::Android.Runtime.RegisterAttribute ("addItem", "(Lcom/google/analytics/tracking/android/Transaction$Item;)V", "")]
		public unsafe void AddItem (global::Com.Google.Analytics.Tracking.Android.Transaction.Item p0)
		{
			if (id_addItem_Lcom_google_analytics_tracking_android_Transaction_Item_ == IntPtr.Zero)
				id_addItem_Lcom_google_analytics_tracking_android_Transaction_Item_ = JNIEnv.GetMethodID (class_ref, "addItem", "(Lcom/google/analytics/tracking/android/Transaction$Item;)V");
			// new JValue(p0) passes the item's own Java handle, so p0 should be a wrapper obtained
			// from Item.Builder.Build or another bound Item; the Java method returns void.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addItem_Lcom_google_analytics_tracking_android_Transaction_Item_, new JValue (p0));
		}

		/// <summary>
		/// Binds the Java Transaction$Builder, whose chained setters each return a Builder wrapper
		/// and whose Build call produces the finished Transaction.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/Transaction$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Cached class reference for the builder, separate from the outer Transaction one
			/// because method IDs must come from the class that declares them.
			/// </summary>
			internal static IntPtr java_class_handle;

			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Transaction.Builder); }
			}

			/// <summary>
			/// Used by GetObject to wrap Builder references that the setters return.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of the Java constructor "&lt;init&gt;" taking a String and a long.
			/// </summary>
			static IntPtr id_ctor_Ljava_lang_String_J;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/constructor[@name='Transaction.Builder' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
			[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;J)V", "")]
			public Builder (string p0, long p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means the runtime has already bound a Java object to this
				// wrapper, and returning here avoids creating a second Java object.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// NewString makes a Java local reference for p0, which must stay valid until the
				// Java constructor has run.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (GetType () != typeof (Builder)) {
					SetHandle (
							JNIEnv.CreateInstance (GetType (), "(Ljava/lang/String;J)V", new JValue (native_p0), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.DeleteLocalRef (native_p0);
					return;
				}

				// The constructor ID is looked up lazily, like the method IDs, and stored for
				// later instances.
				if (id_ctor_Ljava_lang_String_J == IntPtr.Zero)
					id_ctor_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;J)V");
				// "(Ljava/lang/String;J)V" selects the constructor taking a String and a long;
				// with TransferLocalRef, SetHandle takes over the new object's local reference as
				// this wrapper's handle.
				SetHandle (
						JNIEnv.NewObject (class_ref, id_ctor_Ljava_lang_String_J, new JValue (native_p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// The string reference is released only after NewObject returns, because the Java
				// constructor reads it during the call; skipping this would leave one local
				// reference behind per builder.
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("build", "()Lcom/google/analytics/tracking/android/Transaction;", "")]
			public unsafe global::Com.Google.Analytics.Tracking.Android.Transaction Build ()
			{
				// Method ID for build, which takes no arguments and returns a Transaction.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/analytics/tracking/android/Transaction;");
				// GetObject turns the returned local reference into a Transaction wrapper through
				// its internal constructor and releases the local reference as part of the
				// transfer.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_build), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached method ID for setAffiliation.
			/// </summary>
			static IntPtr id_setAffiliation_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='setAffiliation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.RegisterAttribute ("setAffiliation", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Builder;", "")]
			public unsafe global::Com.Google.Analytics.Tracking.Android.Transaction.Builder SetAffiliation (string p0)
			{
				if (id_setAffiliation_Ljava_lang_String_ == IntPtr.Zero)
					id_setAffiliation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAffiliation", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Builder;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The result is held in __ret so the string reference can be released after the
				// call and before returning; the chained Builder is whatever Java object the call
				// returns, wrapped.
				global::Com.Google.Analytics.Tracking.Android.Transaction.Builder __ret = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_setAffiliation_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Cached method ID for setCurrencyCode.
			/// </summary>
			static IntPtr id_setCurrencyCode_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='setCurrencyCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.RegisterAttribute ("setCurrencyCode", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Builder;", "")]
			public unsafe global::Com.Google.Analytics.Tracking.Android.Transaction.Builder SetCurrencyCode (string p0)
			{
				if (id_setCurrencyCode_Ljava_lang_String_ == IntPtr.Zero)
					id_setCurrencyCode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCurrencyCode", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Builder;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// Same order as SetAffiliation: convert the string, call, wrap the result, release
				// the string, return.
				global::Com.Google.Analytics.Tracking.Android.Transaction.Builder __ret = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_setCurrencyCode_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Cached method ID for setShippingCostInMicros.
			/// </summary>
			static IntPtr id_setShippingCostInMicros_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='setShippingCostInMicros' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.RegisterAttribute ("setShippingCostInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;", "")]
			public unsafe global::Com.Google.Analytics.Tracking.Android.Transaction.Builder SetShippingCostInMicros (long p0)
			{
				if (id_setShippingCostInMicros_J == IntPtr.Zero)
					id_setShippingCostInMicros_J = JNIEnv.GetMethodID (class_ref, "setShippingCostInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;");
				// A long argument goes straight into JValue with no local reference to clean up,
				// so the wrapped result can be returned at once.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_setShippingCostInMicros_J, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached method ID for setTotalTaxInMicros.
			/// </summary>
			static IntPtr id_setTotalTaxInMicros_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='setTotalTaxInMicros' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.RegisterAttribute ("setTotalTaxInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;", "")]
			public unsafe global::Com.Google.Analytics.Tracking.Android.Transaction.Builder SetTotalTaxInMicros (long p0)
			{
				if (id_setTotalTaxInMicros_J == IntPtr.Zero)
					id_setTotalTaxInMicros_J = JNIEnv.GetMethodID (class_ref, "setTotalTaxInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;");
				// Same direct long-argument call as SetShippingCostInMicros.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_setTotalTaxInMicros_J, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			}

		}

		/// <summary>
		/// Binds one Java Transaction$Item line and exposes its fields as read-only properties;
		/// instances come from Item.Builder.Build or from the Items list.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/Transaction$Item", DoNotGenerateAcw=true)]
		public sealed class Item : global::Java.Lang.Object {
			/// <summary>
			/// Cached class reference for Item; its method IDs must be resolved against this class,
			/// not against Transaction.
			/// </summary>
			internal static IntPtr java_class_handle;

			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction$Item", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Transaction.Item); }
			}

			/// <summary>
			/// Lets GetObject and JavaList wrap Item references handed back from Java.
			/// </summary>
			internal Item (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached method ID for getCategory.
			/// </summary>
			static IntPtr id_getCategory;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item']/method[@name='getCategory' and count(parameter)=0]"
			public string Category {
				[global::Android.Runtime.RegisterAttribute ("getCategory", "()Ljava/lang/String;", "GetGetCategoryHandler")]
				get {
					if (id_getCategory == IntPtr.Zero)
						id_getCategory = JNIEnv.GetMethodID (class_ref, "getCategory", "()Ljava/lang/String;");
					// A string getter that releases the Java string reference after conversion, as
					// in Transaction.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getCategory), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getName;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item']/method[@name='getName' and count(parameter)=0]"
			public string Name {
				[global::Android.Runtime.RegisterAttribute ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
				get {
					if (id_getName == IntPtr.Zero)
						id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
					// Same string conversion for the item's name.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getName), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getPriceInMicros;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item']/method[@name='getPriceInMicros' and count(parameter)=0]"
			public long PriceInMicros {
				[global::Android.Runtime.RegisterAttribute ("getPriceInMicros", "()J", "GetGetPriceInMicrosHandler")]
				get {
					if (id_getPriceInMicros == IntPtr.Zero)
						id_getPriceInMicros = JNIEnv.GetMethodID (class_ref, "getPriceInMicros", "()J");
					// Long result returned directly from CallLongMethod, with nothing to release.
					return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_getPriceInMicros);
				}
			}

			static IntPtr id_getQuantity;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item']/method[@name='getQuantity' and count(parameter)=0]"
			public long Quantity {
				[global::Android.Runtime.RegisterAttribute ("getQuantity", "()J", "GetGetQuantityHandler")]
				get {
					if (id_getQuantity == IntPtr.Zero)
						id_getQuantity = JNIEnv.GetMethodID (class_ref, "getQuantity", "()J");
					// Quantity is a Java long here, so it arrives as a C# long rather than an int.
					return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_getQuantity);
				}
			}

			static IntPtr id_getSKU;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item']/method[@name='getSKU' and count(parameter)=0]"
			public string SKU {
				[global::Android.Runtime.RegisterAttribute ("getSKU", "()Ljava/lang/String;", "GetGetSKUHandler")]
				get {
					if (id_getSKU == IntPtr.Zero)
						id_getSKU = JNIEnv.GetMethodID (class_ref, "getSKU", "()Ljava/lang/String;");
					// Same string conversion for the SKU value.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getSKU), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Binds the Java Transaction$Item$Builder, which starts from two strings and two longs
			/// and builds an Item.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/Transaction$Item$Builder", DoNotGenerateAcw=true)]
			public sealed class Builder : global::Java.Lang.Object {
				/// <summary>
				/// Cached class reference for the innermost builder, kept apart from the
				/// Transaction.Builder one.
				/// </summary>
				internal static IntPtr java_class_handle;

				internal static IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction$Item$Builder", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (Transaction.Item.Builder); }
				}

				internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Cached ID of the constructor taking two Strings and two longs.
				/// </summary>
				static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_JJ;
				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item.Builder']/constructor[@name='Transaction.Item.Builder' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long'] and parameter[4][@type='long']]"
				[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;Ljava/lang/String;JJ)V", "")]
				public Builder (string p0, string p1, long p2, long p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// As in Transaction.Builder, a Handle that is already set means a Java object
					// is bound, so nothing more is created.
					if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
						return;

					// Both strings are converted before the call, giving two local references that
					// must each be released afterwards.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					IntPtr native_p1 = JNIEnv.NewString (p1);
					if (GetType () != typeof (Builder)) {
						SetHandle (
								JNIEnv.CreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;JJ)V", new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3)),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.DeleteLocalRef (native_p0);
						JNIEnv.DeleteLocalRef (native_p1);
						return;
					}

					// The constructor ID is looked up once and reused by later instances.
					if (id_ctor_Ljava_lang_String_Ljava_lang_String_JJ == IntPtr.Zero)
						id_ctor_Ljava_lang_String_Ljava_lang_String_JJ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;JJ)V");
					// "(Ljava/lang/String;Ljava/lang/String;JJ)V" reads as String, String, long,
					// long and void, matching p0 to p3 in that order; reordering the JValue
					// arguments would send values to the wrong parameters.
					SetHandle (
							JNIEnv.NewObject (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_JJ, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3)),
							JniHandleOwnership.TransferLocalRef);
					// Both string references are released after NewObject, since the Java
					// constructor reads them during the call.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}

				static IntPtr id_build;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item.Builder']/method[@name='build' and count(parameter)=0]"
				[global::Android.Runtime.RegisterAttribute ("build", "()Lcom/google/analytics/tracking/android/Transaction$Item;", "")]
				public unsafe global::Com.Google.Analytics.Tracking.Android.Transaction.Item Build ()
				{
					// Method ID for build on the item builder, returning a Transaction$Item.
					if (id_build == IntPtr.Zero)
						id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/analytics/tracking/android/Transaction$Item;");
					// Wraps the new Java Item so it can be passed to Transaction.AddItem.
					return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Item> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_build), JniHandleOwnership.TransferLocalRef);
				}

				static IntPtr id_setProductCategory_Ljava_lang_String_;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item.Builder']/method[@name='setProductCategory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.RegisterAttribute ("setProductCategory", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Item$Builder;", "")]
				public unsafe global::Com.Google.Analytics.Tracking.Android.Transaction.Item.Builder SetProductCategory (string p0)
				{
					// Cached method ID for setProductCategory.
					if (id_setProductCategory_Ljava_lang_String_ == IntPtr.Zero)
						id_setProductCategory_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProductCategory", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Item$Builder;");
					IntPtr native_p0 = JNIEnv.NewString (p0);
					// The string reference stays alive across the call, is released after __ret is
					// wrapped, and the returned Builder allows chaining.
					global::Com.Google.Analytics.Tracking.Android.Transaction.Item.Builder __ret = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Item.Builder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_setProductCategory_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.DeleteLocalRef (native_p0);
					return __ret;
				}

			}

		}

	}
}
