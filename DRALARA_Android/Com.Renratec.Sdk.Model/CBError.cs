/*
 * Exposes a Java error object and its two nested Java enums to managed Android code through JNI.
 * Every member follows the same path: find the Java class once and cache its handle, then find the
 * field or method ID once and cache it in a static field. It then calls through JNIEnv and turns
 * the returned local reference into a managed wrapper or string before releasing it. CBError
 * objects are never built here; the runtime wraps an existing Java object through the internal
 * handle constructor, and C returns one of the constants that CBImpressionError exposes. The
 * nested enums read and write the Java static constant fields, and their ValueOf and Values
 * methods go to the Java enum's own valueOf and values.
 */
using System;
using Android.Runtime;

namespace Com.Renratec.Sdk.Model {
	/// <summary>
	/// Binds this type to the existing Java class by its JNI name. DoNotGenerateAcw stops the build
	/// from emitting a Java callable wrapper, because the Java class already exists and is only
	/// called from here, not subclassed.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/renratec/sdk/Model/CBError", DoNotGenerateAcw=true)]
	public sealed class CBError : global::Java.Lang.Object {
		/// <summary>
		/// Cached global class reference. It stays zero until class_ref is first read. The nested
		/// enums each declare their own, because the new modifier hides the base and outer members
		/// of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass looks the class up only while the handle is still zero and stores a
				// global reference in it, so later reads return the cached handle without another
				// lookup.
				return JNIEnv.FindClass ("com/renratec/sdk/Model/CBError", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java.Lang.Object base reads this pair to learn which Java class and which managed
		/// type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CBError); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; nothing here creates a new Java CBError. The
		/// runtime calls this when GetObject needs a managed peer, and transfer tells it whether to
		/// release the incoming local reference once the wrapper holds its own.
		/// </summary>
		internal CBError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID for the Java method b. It is zero until the first call to B, then reused for
		/// every later call.
		/// </summary>
		static IntPtr id_b;
		/// <summary>
		/// The JNI signature ()Ljava/lang/String; means no parameters and a java.lang.String
		/// result.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("b", "()Ljava/lang/String;", "")]
		public string B ()
		{
			// A zero ID means the lookup has not run yet; the check keeps GetMethodID to one call
			// per process rather than one per call of B.
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetMethodID (class_ref, "b", "()Ljava/lang/String;");
			// CallObjectMethod on this object's Handle returns a local reference. GetString copies
			// the Java text into a .NET string and, with TransferLocalRef, frees that reference. A
			// null Java result comes back as null.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_b), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached method ID for the Java method c, filled on the first call to C.
		/// </summary>
		static IntPtr id_c;
		/// <summary>
		/// The $ in the descriptor marks CBImpressionError as a class nested inside CBError on the
		/// Java side.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("c", "()Lcom/renratec/sdk/Model/CBError$CBImpressionError;", "")]
		public global::Com.Renratec.Sdk.Model.CBError.CBImpressionError C ()
		{
			if (id_c == IntPtr.Zero)
				id_c = JNIEnv.GetMethodID (class_ref, "c", "()Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
			// GetObject wraps the returned enum constant as a CBImpressionError, using the
			// internal handle constructor when it needs a new peer. TransferLocalRef releases the
			// local reference, and a null Java result gives null.
			return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (JNIEnv.CallObjectMethod (Handle, id_c), JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Java enum nested in CBError. It uses the same class-handle caching as the outer type but
		/// keeps its own handle and IDs, so its lookups never mix with CBError's or
		/// CBImpressionError's.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/renratec/sdk/Model/CBError$CBClickError", DoNotGenerateAcw=true)]
		public sealed class CBClickError : global::Java.Lang.Enum {
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// The lookup name uses the JNI form Outer$Inner. Writing it with a dot would
					// not find the nested class.
					return JNIEnv.FindClass ("com/renratec/sdk/Model/CBError$CBClickError", ref java_class_handle);
				}
			}

			/// <summary>
			/// Points the base at this enum's own class, not at CBError's, even though the two are
			/// nested.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CBClickError); }
			}

			/// <summary>
			/// Field ID shared by the getter and setter below; whichever runs first resolves it,
			/// and the other reuses it.
			/// </summary>
			static IntPtr AGE_GATE_FAILURE_jfieldId;
			/// <summary>
			/// Each constant is reached as a Java static field named as in this attribute. The
			/// property name only changes the casing for managed callers.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("AGE_GATE_FAILURE")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBClickError AgeGateFailure {
				get {
					if (AGE_GATE_FAILURE_jfieldId == IntPtr.Zero)
						AGE_GATE_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AGE_GATE_FAILURE", "Lcom/renratec/sdk/Model/CBError$CBClickError;");
					// GetStaticObjectField returns a new local reference to the constant on every
					// read, so the getter goes through JNI each time instead of keeping a managed
					// copy.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AGE_GATE_FAILURE_jfieldId);
					// Wraps the reference as CBClickError and releases it through
					// TransferLocalRef; nothing in this class holds on to the result.
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBClickError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (AGE_GATE_FAILURE_jfieldId == IntPtr.Zero)
						AGE_GATE_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AGE_GATE_FAILURE", "Lcom/renratec/sdk/Model/CBError$CBClickError;");
					// ToLocalJniHandle gives a local reference to the Java object behind value. It
					// is needed because SetStaticField takes a raw handle, not a managed wrapper.
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, AGE_GATE_FAILURE_jfieldId, __v);
					// Releasing the local reference after the store keeps setters from leaving
					// references behind in the current JNI frame. The static field itself now
					// holds the object.
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// CBImpressionError also has an INTERNAL constant. This ID belongs only to
			/// CBClickError's class, and the descriptor names CBClickError, so the two cannot be
			/// used for each other.
			/// </summary>
			static IntPtr INTERNAL_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("INTERNAL")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBClickError Internal {
				get {
					if (INTERNAL_jfieldId == IntPtr.Zero)
						INTERNAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNAL", "Lcom/renratec/sdk/Model/CBError$CBClickError;");
					// The read goes to class_ref of this nested enum, which is why the same Java
					// field name in the other enum gives a different object.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INTERNAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBClickError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (INTERNAL_jfieldId == IntPtr.Zero)
						INTERNAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNAL", "Lcom/renratec/sdk/Model/CBError$CBClickError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, INTERNAL_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// NO_HOST_ACTIVITY also appears in CBImpressionError. As with INTERNAL, each enum
			/// resolves its own field against its own class.
			/// </summary>
			static IntPtr NO_HOST_ACTIVITY_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("NO_HOST_ACTIVITY")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBClickError NoHostActivity {
				get {
					if (NO_HOST_ACTIVITY_jfieldId == IntPtr.Zero)
						NO_HOST_ACTIVITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_HOST_ACTIVITY", "Lcom/renratec/sdk/Model/CBError$CBClickError;");
					// Same read path as the other constants: one JNI read, then one wrapper, then
					// release of the local reference.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_HOST_ACTIVITY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBClickError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (NO_HOST_ACTIVITY_jfieldId == IntPtr.Zero)
						NO_HOST_ACTIVITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_HOST_ACTIVITY", "Lcom/renratec/sdk/Model/CBError$CBClickError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, NO_HOST_ACTIVITY_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for URI_INVALID, resolved lazily in the same way as the others.
			/// </summary>
			static IntPtr URI_INVALID_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("URI_INVALID")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBClickError UriInvalid {
				get {
					if (URI_INVALID_jfieldId == IntPtr.Zero)
						URI_INVALID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URI_INVALID", "Lcom/renratec/sdk/Model/CBError$CBClickError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, URI_INVALID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBClickError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (URI_INVALID_jfieldId == IntPtr.Zero)
						URI_INVALID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URI_INVALID", "Lcom/renratec/sdk/Model/CBError$CBClickError;");
					// The setter writes the Java static field directly, so any later read through
					// this property or from Java sees the new object.
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, URI_INVALID_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for URI_UNRECOGNIZED; zero until its getter or setter first runs.
			/// </summary>
			static IntPtr URI_UNRECOGNIZED_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("URI_UNRECOGNIZED")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBClickError UriUnrecognized {
				get {
					if (URI_UNRECOGNIZED_jfieldId == IntPtr.Zero)
						URI_UNRECOGNIZED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URI_UNRECOGNIZED", "Lcom/renratec/sdk/Model/CBError$CBClickError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, URI_UNRECOGNIZED_jfieldId);
					// Returns null if the Java field holds null, since GetObject maps a zero
					// handle to null.
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBClickError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (URI_UNRECOGNIZED_jfieldId == IntPtr.Zero)
						URI_UNRECOGNIZED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URI_UNRECOGNIZED", "Lcom/renratec/sdk/Model/CBError$CBClickError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, URI_UNRECOGNIZED_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Peer constructor for existing Java enum constants, used by GetObject and GetArray
			/// when they wrap references of this type.
			/// </summary>
			internal CBClickError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Static method ID for the Java enum's valueOf(String), cached on first use.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Model/CBError$CBClickError;", "")]
			public static unsafe global::Com.Renratec.Sdk.Model.CBError.CBClickError ValueOf (string p0)
			{
				// Static methods need GetStaticMethodID; an ID from GetMethodID would not work
				// with CallStaticObjectMethod.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Model/CBError$CBClickError;");
				// NewString creates a local Java string holding p0, which becomes the single
				// JValue argument of the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// Java's enum valueOf matches the constant name exactly. For example "URI_INVALID"
				// returns the same constant as UriInvalid, while "UriInvalid" matches nothing, and
				// the Java side throws instead of returning.
				IntPtr __ret = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0));
				// The result is wrapped before the argument string is freed; its own local
				// reference is released by TransferLocalRef.
				var __rsval = global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBClickError> (__ret, JniHandleOwnership.TransferLocalRef);
				// The argument string is deleted only after the call has returned, because Java
				// reads it during valueOf.
				JNIEnv.DeleteLocalRef (native_p0);
				return __rsval;
			}

			/// <summary>
			/// Static method ID for values(), cached the same way as valueOf.
			/// </summary>
			static IntPtr id_values;
			[global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/renratec/sdk/Model/CBError$CBClickError;", "")]
			public static unsafe global::Com.Renratec.Sdk.Model.CBError.CBClickError[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/renratec/sdk/Model/CBError$CBClickError;");
				// Java's values returns a new array of every constant in the Java enum's
				// declaration order, not the order of the properties here. GetArray turns it into
				// a managed array of CBClickError wrappers and releases the array reference.
				return (global::Com.Renratec.Sdk.Model.CBError.CBClickError[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Renratec.Sdk.Model.CBError.CBClickError));
			}
		}


		/// <summary>
		/// Second Java enum nested in CBError; C on the outer class returns one of its constants.
		/// Its binding follows CBClickError member for member, with a longer set of constants.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/renratec/sdk/Model/CBError$CBImpressionError", DoNotGenerateAcw=true)]
		public sealed class CBImpressionError : global::Java.Lang.Enum {
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Looked up under its own nested name, so this class handle differs from
					// CBClickError's even though both sit in CBError.
					return JNIEnv.FindClass ("com/renratec/sdk/Model/CBError$CBImpressionError", ref java_class_handle);
				}
			}

			/// <summary>
			/// Lets the base identify this wrapper as CBImpressionError's Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CBImpressionError); }
			}

			/// <summary>
			/// Field ID for ASSETS_DOWNLOAD_FAILURE; zero until the getter or setter first runs,
			/// then shared by both.
			/// </summary>
			static IntPtr ASSETS_DOWNLOAD_FAILURE_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("ASSETS_DOWNLOAD_FAILURE")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError AssetsDownloadFailure {
				get {
					if (ASSETS_DOWNLOAD_FAILURE_jfieldId == IntPtr.Zero)
						ASSETS_DOWNLOAD_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ASSETS_DOWNLOAD_FAILURE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					// Reads the current object in the Java static field. A fresh local reference
					// comes back on every call.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ASSETS_DOWNLOAD_FAILURE_jfieldId);
					// Wrapping goes through the internal handle constructor when no peer exists
					// yet, and TransferLocalRef frees the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ASSETS_DOWNLOAD_FAILURE_jfieldId == IntPtr.Zero)
						ASSETS_DOWNLOAD_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ASSETS_DOWNLOAD_FAILURE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					// Converts the managed value to a local JNI reference so SetStaticField can
					// take it.
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, ASSETS_DOWNLOAD_FAILURE_jfieldId, __v);
					// Frees the local reference once the Java field holds the object, keeping
					// references from building up over repeated sets.
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for ERROR_CREATING_VIEW, cached in the same lazy way as the other constant
			/// fields.
			/// </summary>
			static IntPtr ERROR_CREATING_VIEW_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("ERROR_CREATING_VIEW")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError ErrorCreatingView {
				get {
					if (ERROR_CREATING_VIEW_jfieldId == IntPtr.Zero)
						ERROR_CREATING_VIEW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_CREATING_VIEW", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_CREATING_VIEW_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ERROR_CREATING_VIEW_jfieldId == IntPtr.Zero)
						ERROR_CREATING_VIEW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_CREATING_VIEW", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, ERROR_CREATING_VIEW_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for ERROR_DISPLAYING_VIEW; the getter and setter share it.
			/// </summary>
			static IntPtr ERROR_DISPLAYING_VIEW_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("ERROR_DISPLAYING_VIEW")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError ErrorDisplayingView {
				get {
					if (ERROR_DISPLAYING_VIEW_jfieldId == IntPtr.Zero)
						ERROR_DISPLAYING_VIEW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DISPLAYING_VIEW", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_DISPLAYING_VIEW_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ERROR_DISPLAYING_VIEW_jfieldId == IntPtr.Zero)
						ERROR_DISPLAYING_VIEW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DISPLAYING_VIEW", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, ERROR_DISPLAYING_VIEW_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for ERROR_PLAYING_VIDEO.
			/// </summary>
			static IntPtr ERROR_PLAYING_VIDEO_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("ERROR_PLAYING_VIDEO")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError ErrorPlayingVideo {
				get {
					if (ERROR_PLAYING_VIDEO_jfieldId == IntPtr.Zero)
						ERROR_PLAYING_VIDEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_PLAYING_VIDEO", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_PLAYING_VIDEO_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ERROR_PLAYING_VIDEO_jfieldId == IntPtr.Zero)
						ERROR_PLAYING_VIDEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_PLAYING_VIDEO", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, ERROR_PLAYING_VIDEO_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for FIRST_SESSION_INTERSTITIALS_DISABLED; the managed name is the same
			/// words in Pascal case.
			/// </summary>
			static IntPtr FIRST_SESSION_INTERSTITIALS_DISABLED_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("FIRST_SESSION_INTERSTITIALS_DISABLED")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError FirstSessionInterstitialsDisabled {
				get {
					if (FIRST_SESSION_INTERSTITIALS_DISABLED_jfieldId == IntPtr.Zero)
						FIRST_SESSION_INTERSTITIALS_DISABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIRST_SESSION_INTERSTITIALS_DISABLED", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FIRST_SESSION_INTERSTITIALS_DISABLED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (FIRST_SESSION_INTERSTITIALS_DISABLED_jfieldId == IntPtr.Zero)
						FIRST_SESSION_INTERSTITIALS_DISABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIRST_SESSION_INTERSTITIALS_DISABLED", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, FIRST_SESSION_INTERSTITIALS_DISABLED_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for IMPRESSION_ALREADY_VISIBLE.
			/// </summary>
			static IntPtr IMPRESSION_ALREADY_VISIBLE_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("IMPRESSION_ALREADY_VISIBLE")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError ImpressionAlreadyVisible {
				get {
					if (IMPRESSION_ALREADY_VISIBLE_jfieldId == IntPtr.Zero)
						IMPRESSION_ALREADY_VISIBLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IMPRESSION_ALREADY_VISIBLE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IMPRESSION_ALREADY_VISIBLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (IMPRESSION_ALREADY_VISIBLE_jfieldId == IntPtr.Zero)
						IMPRESSION_ALREADY_VISIBLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IMPRESSION_ALREADY_VISIBLE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, IMPRESSION_ALREADY_VISIBLE_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for INCOMPATIBLE_API_VERSION.
			/// </summary>
			static IntPtr INCOMPATIBLE_API_VERSION_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("INCOMPATIBLE_API_VERSION")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError IncompatibleApiVersion {
				get {
					if (INCOMPATIBLE_API_VERSION_jfieldId == IntPtr.Zero)
						INCOMPATIBLE_API_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INCOMPATIBLE_API_VERSION", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INCOMPATIBLE_API_VERSION_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (INCOMPATIBLE_API_VERSION_jfieldId == IntPtr.Zero)
						INCOMPATIBLE_API_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INCOMPATIBLE_API_VERSION", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, INCOMPATIBLE_API_VERSION_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Separate from CBClickError's INTERNAL_jfieldId: this static belongs to
			/// CBImpressionError and is resolved against its class with its own descriptor.
			/// </summary>
			static IntPtr INTERNAL_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("INTERNAL")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError Internal {
				get {
					if (INTERNAL_jfieldId == IntPtr.Zero)
						INTERNAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNAL", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					// Returns the CBImpressionError constant; it is never the CBClickError
					// constant of the same name, because the class and the field type differ.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INTERNAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (INTERNAL_jfieldId == IntPtr.Zero)
						INTERNAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNAL", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, INTERNAL_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for INTERNET_UNAVAILABLE.
			/// </summary>
			static IntPtr INTERNET_UNAVAILABLE_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("INTERNET_UNAVAILABLE")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError InternetUnavailable {
				get {
					if (INTERNET_UNAVAILABLE_jfieldId == IntPtr.Zero)
						INTERNET_UNAVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNET_UNAVAILABLE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INTERNET_UNAVAILABLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (INTERNET_UNAVAILABLE_jfieldId == IntPtr.Zero)
						INTERNET_UNAVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNET_UNAVAILABLE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, INTERNET_UNAVAILABLE_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for INVALID_LOCATION.
			/// </summary>
			static IntPtr INVALID_LOCATION_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("INVALID_LOCATION")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError InvalidLocation {
				get {
					if (INVALID_LOCATION_jfieldId == IntPtr.Zero)
						INVALID_LOCATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_LOCATION", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_LOCATION_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (INVALID_LOCATION_jfieldId == IntPtr.Zero)
						INVALID_LOCATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_LOCATION", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, INVALID_LOCATION_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for INVALID_RESPONSE.
			/// </summary>
			static IntPtr INVALID_RESPONSE_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("INVALID_RESPONSE")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError InvalidResponse {
				get {
					if (INVALID_RESPONSE_jfieldId == IntPtr.Zero)
						INVALID_RESPONSE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_RESPONSE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_RESPONSE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (INVALID_RESPONSE_jfieldId == IntPtr.Zero)
						INVALID_RESPONSE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_RESPONSE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, INVALID_RESPONSE_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for NETWORK_FAILURE.
			/// </summary>
			static IntPtr NETWORK_FAILURE_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("NETWORK_FAILURE")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError NetworkFailure {
				get {
					if (NETWORK_FAILURE_jfieldId == IntPtr.Zero)
						NETWORK_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NETWORK_FAILURE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NETWORK_FAILURE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (NETWORK_FAILURE_jfieldId == IntPtr.Zero)
						NETWORK_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NETWORK_FAILURE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, NETWORK_FAILURE_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for NO_AD_FOUND.
			/// </summary>
			static IntPtr NO_AD_FOUND_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("NO_AD_FOUND")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError NoAdFound {
				get {
					if (NO_AD_FOUND_jfieldId == IntPtr.Zero)
						NO_AD_FOUND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_AD_FOUND", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_AD_FOUND_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (NO_AD_FOUND_jfieldId == IntPtr.Zero)
						NO_AD_FOUND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_AD_FOUND", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, NO_AD_FOUND_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Also named in CBClickError; this copy reads the CBImpressionError field, so its
			/// property returns a CBImpressionError.
			/// </summary>
			static IntPtr NO_HOST_ACTIVITY_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("NO_HOST_ACTIVITY")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError NoHostActivity {
				get {
					if (NO_HOST_ACTIVITY_jfieldId == IntPtr.Zero)
						NO_HOST_ACTIVITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_HOST_ACTIVITY", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_HOST_ACTIVITY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (NO_HOST_ACTIVITY_jfieldId == IntPtr.Zero)
						NO_HOST_ACTIVITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_HOST_ACTIVITY", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, NO_HOST_ACTIVITY_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for SESSION_NOT_STARTED.
			/// </summary>
			static IntPtr SESSION_NOT_STARTED_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("SESSION_NOT_STARTED")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError SessionNotStarted {
				get {
					if (SESSION_NOT_STARTED_jfieldId == IntPtr.Zero)
						SESSION_NOT_STARTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SESSION_NOT_STARTED", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SESSION_NOT_STARTED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (SESSION_NOT_STARTED_jfieldId == IntPtr.Zero)
						SESSION_NOT_STARTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SESSION_NOT_STARTED", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, SESSION_NOT_STARTED_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for TOO_MANY_CONNECTIONS.
			/// </summary>
			static IntPtr TOO_MANY_CONNECTIONS_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("TOO_MANY_CONNECTIONS")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError TooManyConnections {
				get {
					if (TOO_MANY_CONNECTIONS_jfieldId == IntPtr.Zero)
						TOO_MANY_CONNECTIONS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOO_MANY_CONNECTIONS", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOO_MANY_CONNECTIONS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (TOO_MANY_CONNECTIONS_jfieldId == IntPtr.Zero)
						TOO_MANY_CONNECTIONS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOO_MANY_CONNECTIONS", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, TOO_MANY_CONNECTIONS_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for USER_CANCELLATION.
			/// </summary>
			static IntPtr USER_CANCELLATION_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("USER_CANCELLATION")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError UserCancellation {
				get {
					if (USER_CANCELLATION_jfieldId == IntPtr.Zero)
						USER_CANCELLATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_CANCELLATION", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USER_CANCELLATION_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (USER_CANCELLATION_jfieldId == IntPtr.Zero)
						USER_CANCELLATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_CANCELLATION", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, USER_CANCELLATION_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for VIDEO_ID_MISSING.
			/// </summary>
			static IntPtr VIDEO_ID_MISSING_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("VIDEO_ID_MISSING")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError VideoIdMissing {
				get {
					if (VIDEO_ID_MISSING_jfieldId == IntPtr.Zero)
						VIDEO_ID_MISSING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO_ID_MISSING", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VIDEO_ID_MISSING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (VIDEO_ID_MISSING_jfieldId == IntPtr.Zero)
						VIDEO_ID_MISSING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO_ID_MISSING", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, VIDEO_ID_MISSING_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for VIDEO_UNAVAILABLE.
			/// </summary>
			static IntPtr VIDEO_UNAVAILABLE_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("VIDEO_UNAVAILABLE")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError VideoUnavailable {
				get {
					if (VIDEO_UNAVAILABLE_jfieldId == IntPtr.Zero)
						VIDEO_UNAVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO_UNAVAILABLE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VIDEO_UNAVAILABLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (VIDEO_UNAVAILABLE_jfieldId == IntPtr.Zero)
						VIDEO_UNAVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO_UNAVAILABLE", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, VIDEO_UNAVAILABLE_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Field ID for WRONG_ORIENTATION, the last constant bound here.
			/// </summary>
			static IntPtr WRONG_ORIENTATION_jfieldId;
			[global::Android.Runtime.RegisterAttribute ("WRONG_ORIENTATION")]
			public static global::Com.Renratec.Sdk.Model.CBError.CBImpressionError WrongOrientation {
				get {
					if (WRONG_ORIENTATION_jfieldId == IntPtr.Zero)
						WRONG_ORIENTATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WRONG_ORIENTATION", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WRONG_ORIENTATION_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (WRONG_ORIENTATION_jfieldId == IntPtr.Zero)
						WRONG_ORIENTATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WRONG_ORIENTATION", "Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
					IntPtr __v = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, WRONG_ORIENTATION_jfieldId, __v);
					JNIEnv.DeleteLocalRef (__v);
				}
			}

			/// <summary>
			/// Peer constructor used when C, ValueOf, Values or a field getter wraps a Java
			/// reference of this enum type.
			/// </summary>
			internal CBImpressionError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Static method ID for this enum's own valueOf. It is kept apart from CBClickError's
			/// because the return type in the signature differs.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Model/CBError$CBImpressionError;", "")]
			public static unsafe global::Com.Renratec.Sdk.Model.CBError.CBImpressionError ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
				// Creates the local Java string argument; it stays alive until it is deleted
				// below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// Exact, case-sensitive name match as in CBClickError.ValueOf. For example
				// "NO_AD_FOUND" returns the same constant as NoAdFound, while an unknown name
				// makes the Java side throw.
				IntPtr __ret = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0));
				var __rsval = global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Model.CBError.CBImpressionError> (__ret, JniHandleOwnership.TransferLocalRef);
				// Releases the argument string only after the result has been wrapped, so no
				// reference is left in the frame.
				JNIEnv.DeleteLocalRef (native_p0);
				return __rsval;
			}

			/// <summary>
			/// Static method ID for this enum's values(), resolved on first call.
			/// </summary>
			static IntPtr id_values;
			[global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/renratec/sdk/Model/CBError$CBImpressionError;", "")]
			public static unsafe global::Com.Renratec.Sdk.Model.CBError.CBImpressionError[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/renratec/sdk/Model/CBError$CBImpressionError;");
				// Builds a managed CBImpressionError array from the new Java array, in Java
				// declaration order, and releases the array's local reference through
				// TransferLocalRef.
				return (global::Com.Renratec.Sdk.Model.CBError.CBImpressionError[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Renratec.Sdk.Model.CBError.CBImpressionError));
			}
		}
	}
}
