/*
 * Exposes a Java analytics class and three of its nested Java enums to managed Android code,
 * forwarding every call over JNI. Each member finds its Java class through a cached class_ref. The
 * first time a member runs, it looks up a JNI method or field ID and caches it. It then converts
 * the managed arguments to JNI values, makes the call, and releases any local references it
 * created. The static tracking calls go straight to Java static methods, while
 * TrackInAppPurchaseEvent is an instance method that Java can also enter through a registered
 * callback, so managed subclasses can override it. The enum wrappers read their constants from
 * Java static fields and offer ValueOf and Values lookups.
 */
using System;
using Android.Runtime;
namespace Com.Renratec.Sdk.Tracking
{
    /// <summary>
    /// Managed peer for the Java class named in the attribute; DoNotGenerateAcw means no Java
    /// callable wrapper is produced for it, so it binds to the existing Java class instead of
    /// defining a new one.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("com/renratec/sdk/Tracking/CBAnalytics", DoNotGenerateAcw=true)]
    public class CBAnalytics : global::Java.Lang.Object {
        /// <summary>
        /// Holds the JNI class reference after it has been resolved; it starts at zero and is
        /// filled by the first read of class_ref, then reused.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every lookup and static call in this class goes through here, so the Java class is
        /// located by name once and the handle cached in java_class_handle is returned on later
        /// reads.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/renratec/sdk/Tracking/CBAnalytics", ref java_class_handle);
            }
        }

        /// <summary>
        /// Gives the base object machinery the Java class this wrapper stands for;
        /// TrackInAppPurchaseEvent also uses it as the target of its nonvirtual call when the
        /// receiver is a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// The exact managed type this wrapper binds; comparing GetType() against it tells a plain
        /// CBAnalytics apart from a managed subclass.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (CBAnalytics); }
        }

        /// <summary>
        /// Wraps an existing Java instance given by its raw handle; transfer tells the base
        /// constructor whether the new wrapper takes over that reference or leaves it with the
        /// caller.
        /// </summary>
        protected CBAnalytics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached JNI method ID for the seven-string static method; zero means it has not been
        /// looked up yet.
        /// </summary>
        static IntPtr id_trackInAppAmazonStorePurchaseEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Forwards seven strings, in the order given, to the Java static method named in the
        /// attribute. The signature's seven String entries and V return must match that Java method
        /// exactly, or the method ID lookup fails.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("trackInAppAmazonStorePurchaseEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void TrackInAppAmazonStorePurchaseEvent (string p0, string p1, string p2, string p3, string p4, string p5, string p6)
        {
            // The method ID is looked up only on the first call and stays valid while the class is
            // loaded, so later calls skip the lookup.
            if (id_trackInAppAmazonStorePurchaseEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_trackInAppAmazonStorePurchaseEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "trackInAppAmazonStorePurchaseEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
            // Each managed string becomes a new Java string local reference; all seven are created
            // before the call and each is deleted afterwards.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            IntPtr native_p3 = JNIEnv.NewString (p3);
            IntPtr native_p4 = JNIEnv.NewString (p4);
            IntPtr native_p5 = JNIEnv.NewString (p5);
            IntPtr native_p6 = JNIEnv.NewString (p6);
            // The argument buffer lives on the stack and disappears when the method returns, so
            // nothing needs freeing; its size of seven matches the signature.
            JValue* __args = stackalloc JValue [7];
            // Slot index is the parameter position in the Java signature, p0 first and p6 last;
            // because all seven share the String type, swapping two slots would silently swap the
            // values Java receives.
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (native_p1);
            __args [2] = new JValue (native_p2);
            __args [3] = new JValue (native_p3);
            __args [4] = new JValue (native_p4);
            __args [5] = new JValue (native_p5);
            __args [6] = new JValue (native_p6);
            // A static call, so no instance handle is involved; the class reference and the cached
            // method ID together pick the target.
            JNIEnv.CallStaticVoidMethod (class_ref, id_trackInAppAmazonStorePurchaseEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
            // Releases the local references created above, so repeated calls on a long-running
            // thread do not fill the JNI local reference table.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            JNIEnv.DeleteLocalRef (native_p2);
            JNIEnv.DeleteLocalRef (native_p3);
            JNIEnv.DeleteLocalRef (native_p4);
            JNIEnv.DeleteLocalRef (native_p5);
            JNIEnv.DeleteLocalRef (native_p6);
        }

        /// <summary>
        /// Cached method ID for the Google Play variant; it is filled lazily like the Amazon one
        /// but kept separate because it names a different Java method.
        /// </summary>
        static IntPtr id_trackInAppGooglePlayPurchaseEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Marshals its arguments exactly as TrackInAppAmazonStorePurchaseEvent does, with the same
        /// seven-String void signature, but calls the Java method
        /// trackInAppGooglePlayPurchaseEvent.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("trackInAppGooglePlayPurchaseEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void TrackInAppGooglePlayPurchaseEvent (string p0, string p1, string p2, string p3, string p4, string p5, string p6)
        {
            // The first call resolves and stores the ID; zero marks it as not yet resolved.
            if (id_trackInAppGooglePlayPurchaseEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_trackInAppGooglePlayPurchaseEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "trackInAppGooglePlayPurchaseEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
            // Java strings are created in parameter order and released in the same order once the
            // call returns.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            IntPtr native_p3 = JNIEnv.NewString (p3);
            IntPtr native_p4 = JNIEnv.NewString (p4);
            IntPtr native_p5 = JNIEnv.NewString (p5);
            IntPtr native_p6 = JNIEnv.NewString (p6);
            // Seven stack slots, one for each String in the signature.
            JValue* __args = stackalloc JValue [7];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (native_p1);
            __args [2] = new JValue (native_p2);
            __args [3] = new JValue (native_p3);
            __args [4] = new JValue (native_p4);
            __args [5] = new JValue (native_p5);
            __args [6] = new JValue (native_p6);
            // Java receives the strings in slot order, p0 through p6.
            JNIEnv.CallStaticVoidMethod (class_ref, id_trackInAppGooglePlayPurchaseEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
            // Each of the seven local references is deleted after the Java method has returned.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            JNIEnv.DeleteLocalRef (native_p2);
            JNIEnv.DeleteLocalRef (native_p3);
            JNIEnv.DeleteLocalRef (native_p4);
            JNIEnv.DeleteLocalRef (native_p5);
            JNIEnv.DeleteLocalRef (native_p6);
        }
        /// <summary>
        /// Holds the delegate that Java calls into for trackInAppPurchaseEvent; storing it in a
        /// static field means it is built once and stays referenced for the life of the process.
        /// </summary>
        static Delegate cb_trackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_;
        /// <summary>
        /// The connector named in TrackInAppPurchaseEvent's RegisterAttribute. The runtime calls it
        /// to get the native entry point when it registers an override; it builds the delegate only
        /// on first use.
        /// </summary>
        static Delegate GetTrackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_Handler ()
        {
            // JNINativeWrapper.CreateDelegate wraps the static method so native code can invoke
            // it; the four IntPtr parameters are the JNI environment, the receiver, and the two
            // arguments.
            if (cb_trackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_ == null)
                cb_trackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_);
            return cb_trackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_;
        }
    
        /// <summary>
        /// Native entry point reached when Java invokes trackInAppPurchaseEvent on an object that
        /// has a managed peer; it turns the raw handles back into managed wrappers and dispatches
        /// to the managed virtual method.
        /// </summary>
        static void n_TrackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            // Finds or creates the managed peer for the Java receiver; DoNotTransfer is used
            // because the JNI caller still owns the handles it passed in.
            global::Com.Renratec.Sdk.Tracking.CBAnalytics __this = global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The arguments are wrapped without taking ownership, for the same reason as the
            // receiver, so the wrappers never release references the caller will free.
            global::Java.Util.EnumMap p0 = global::Java.Lang.Object.GetObject<global::Java.Util.EnumMap> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType p1 = global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType> (native_p1, JniHandleOwnership.DoNotTransfer);
            // Calling the virtual method runs a managed override when one exists; otherwise the
            // base implementation below forwards back to Java.
            __this.TrackInAppPurchaseEvent (p0, p1);
        }
    
        /// <summary>
        /// Cached ID of the instance method; unlike the static helpers, it is resolved with
        /// GetMethodID because trackInAppPurchaseEvent takes a receiver.
        /// </summary>
        static IntPtr id_trackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_;
        /// <summary>
        /// Instance call that forwards an EnumMap and a CBIAPType to Java. The third attribute
        /// argument names the connector, which lets managed subclasses override this method and be
        /// reached from Java.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("trackInAppPurchaseEvent", "(Ljava/util/EnumMap;Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPType;)V", "GetTrackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_Handler")]
        public virtual unsafe void TrackInAppPurchaseEvent (global::Java.Util.EnumMap p0, global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType p1)
        {
            // Resolved once against CBAnalytics's Java class; the nonvirtual branch below looks up
            // its own ID against ThresholdClass on every call.
            if (id_trackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_ == IntPtr.Zero)
                id_trackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_ = JNIEnv.GetMethodID (class_ref, "trackInAppPurchaseEvent", "(Ljava/util/EnumMap;Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPType;)V");
            try {
                // Picks the call style. For a plain CBAnalytics, GetType() equals ThresholdType
                // and a normal virtual JNI call is made. Take a subclass Sub : CBAnalytics whose
                // override calls base: here GetType() is Sub, so the Java implementation on
                // ThresholdClass is called nonvirtually, and the call is not dispatched back into
                // Sub's override.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_trackInAppPurchaseEvent_Ljava_util_EnumMap_Lcom_renratec_sdk_Tracking_CBAnalytics_CBIAPType_, new JValue (p0), new JValue (p1));
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackInAppPurchaseEvent", "(Ljava/util/EnumMap;Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPType;)V"), new JValue (p0), new JValue (p1));
            } finally {
            }
        }
    
        /// <summary>
        /// Cached ID for the five-argument trackLevelInfo overload, whose signature has two int
        /// parameters (II).
        /// </summary>
        static IntPtr id_trackLevelInfo_Ljava_lang_String_Lcom_renratec_sdk_Tracking_CBAnalytics_CBLevelType_IILjava_lang_String_;
        /// <summary>
        /// Calls the Java overload that takes a string, a CBLevelType, two ints, and a string. Both
        /// overloads share the name trackLevelInfo, so the II in the signature, rather than a
        /// single I, is what selects this one on the Java side.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("trackLevelInfo", "(Ljava/lang/String;Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;IILjava/lang/String;)V", "")]
        public static unsafe void TrackLevelInfo (string p0, global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType p1, int p2, int p3, string p4)
        {
            // Looked up on the first call only, then reused.
            if (id_trackLevelInfo_Ljava_lang_String_Lcom_renratec_sdk_Tracking_CBAnalytics_CBLevelType_IILjava_lang_String_ == IntPtr.Zero)
                id_trackLevelInfo_Ljava_lang_String_Lcom_renratec_sdk_Tracking_CBAnalytics_CBLevelType_IILjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "trackLevelInfo", "(Ljava/lang/String;Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;IILjava/lang/String;)V");
            // Only the two string parameters need new Java objects; the enum already wraps a Java
            // object, and the ints pass by value.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p4 = JNIEnv.NewString (p4);
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (native_p0);
            // The CBLevelType wrapper is passed by its Java handle, and p2 and p3 as JNI ints. For
            // example, TrackLevelInfo("x", CBLevelType.CurrentArea, 2, 5, "y") fills the slots
            // with x, the CURRENT_AREA constant, 2, 5, and y.
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (native_p4);
            // Static invocation with the five slots in signature order.
            JNIEnv.CallStaticVoidMethod (class_ref, id_trackLevelInfo_Ljava_lang_String_Lcom_renratec_sdk_Tracking_CBAnalytics_CBLevelType_IILjava_lang_String_, __args);
            // Only the two string local references were created here, so only they are deleted;
            // the enum's reference belongs to its wrapper.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p4);
        }

        static IntPtr id_trackLevelInfo_Ljava_lang_String_Lcom_renratec_sdk_Tracking_CBAnalytics_CBLevelType_ILjava_lang_String_;
        /// <summary>
        /// Four-argument overload taking a string, a CBLevelType, one int, and a string. A call
        /// such as TrackLevelInfo("x", CBLevelType.OtherSequential, 3, "y") binds here by argument
        /// count and reaches the Java method whose signature ends ILjava/lang/String;)V.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("trackLevelInfo", "(Ljava/lang/String;Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;ILjava/lang/String;)V", "")]
        public static unsafe void TrackLevelInfo (string p0, global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType p1, int p2, string p3)
        {
            if (id_trackLevelInfo_Ljava_lang_String_Lcom_renratec_sdk_Tracking_CBAnalytics_CBLevelType_ILjava_lang_String_ == IntPtr.Zero)
                id_trackLevelInfo_Ljava_lang_String_Lcom_renratec_sdk_Tracking_CBAnalytics_CBLevelType_ILjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "trackLevelInfo", "(Ljava/lang/String;Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;ILjava/lang/String;)V");
            // The first and last parameters become Java string local references.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p3 = JNIEnv.NewString (p3);
            // Four slots, one for each parameter in the signature.
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (native_p3);
            // Runs the static Java method; once it returns, both string references are released.
            JNIEnv.CallStaticVoidMethod (class_ref, id_trackLevelInfo_Ljava_lang_String_Lcom_renratec_sdk_Tracking_CBAnalytics_CBLevelType_ILjava_lang_String_, __args);
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p3);
        }

        /// <summary>
        /// Managed wrapper for a nested Java enum whose constants are read from Java static fields;
        /// each constant property returns a wrapper around the matching Java enum object.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo", DoNotGenerateAcw=true)]
        public sealed class CBIAPPurchaseInfo : global::Java.Lang.Enum {

            /// <summary>
            /// Cached field ID for AMAZON_PURCHASE_TOKEN, shared by the getter and setter below.
            /// </summary>
            static IntPtr AMAZON_PURCHASE_TOKEN_jfieldId;
            [global::Android.Runtime.RegisterAttribute("AMAZON_PURCHASE_TOKEN")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo AmazonPurchaseToken {
                get {
                    // Either accessor may run first, so each one performs the lazy lookup.
                    if (AMAZON_PURCHASE_TOKEN_jfieldId == IntPtr.Zero)
                        AMAZON_PURCHASE_TOKEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AMAZON_PURCHASE_TOKEN", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    // Reads the static field as a new local reference.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AMAZON_PURCHASE_TOKEN_jfieldId);
                    // TransferLocalRef hands the local reference to the returned wrapper, which
                    // then owns it, so nothing here deletes it.
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (AMAZON_PURCHASE_TOKEN_jfieldId == IntPtr.Zero)
                        AMAZON_PURCHASE_TOKEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AMAZON_PURCHASE_TOKEN", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    // Turns the managed wrapper into a fresh local reference for the JNI write.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, AMAZON_PURCHASE_TOKEN_jfieldId, native_value);
                    // The local reference was needed only for the write and is released right
                    // after it.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for AMAZON_USER_ID, resolved lazily by whichever accessor runs first; its
            /// accessors read and write the same way as AmazonPurchaseToken's.
            /// </summary>
            static IntPtr AMAZON_USER_ID_jfieldId;
            [global::Android.Runtime.RegisterAttribute("AMAZON_USER_ID")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo AmazonUserId {
                get {
                    if (AMAZON_USER_ID_jfieldId == IntPtr.Zero)
                        AMAZON_USER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AMAZON_USER_ID", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AMAZON_USER_ID_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (AMAZON_USER_ID_jfieldId == IntPtr.Zero)
                        AMAZON_USER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AMAZON_USER_ID", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, AMAZON_USER_ID_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for GOOGLE_PURCHASE_DATA; it is resolved lazily and then shared by both
            /// accessors.
            /// </summary>
            static IntPtr GOOGLE_PURCHASE_DATA_jfieldId;
            [global::Android.Runtime.RegisterAttribute("GOOGLE_PURCHASE_DATA")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo GooglePurchaseData {
                get {
                    if (GOOGLE_PURCHASE_DATA_jfieldId == IntPtr.Zero)
                        GOOGLE_PURCHASE_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_PURCHASE_DATA", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GOOGLE_PURCHASE_DATA_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (GOOGLE_PURCHASE_DATA_jfieldId == IntPtr.Zero)
                        GOOGLE_PURCHASE_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_PURCHASE_DATA", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, GOOGLE_PURCHASE_DATA_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for GOOGLE_PURCHASE_SIGNATURE; it stays zero until one of its accessors
            /// first runs.
            /// </summary>
            static IntPtr GOOGLE_PURCHASE_SIGNATURE_jfieldId;
            [global::Android.Runtime.RegisterAttribute("GOOGLE_PURCHASE_SIGNATURE")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo GooglePurchaseSignature {
                get {
                    if (GOOGLE_PURCHASE_SIGNATURE_jfieldId == IntPtr.Zero)
                        GOOGLE_PURCHASE_SIGNATURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_PURCHASE_SIGNATURE", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GOOGLE_PURCHASE_SIGNATURE_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (GOOGLE_PURCHASE_SIGNATURE_jfieldId == IntPtr.Zero)
                        GOOGLE_PURCHASE_SIGNATURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_PURCHASE_SIGNATURE", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, GOOGLE_PURCHASE_SIGNATURE_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for PRODUCT_CURRENCY_CODE, resolved against this enum's own class_ref
            /// rather than the outer class's.
            /// </summary>
            static IntPtr PRODUCT_CURRENCY_CODE_jfieldId;
            [global::Android.Runtime.RegisterAttribute("PRODUCT_CURRENCY_CODE")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo ProductCurrencyCode {
                get {
                    if (PRODUCT_CURRENCY_CODE_jfieldId == IntPtr.Zero)
                        PRODUCT_CURRENCY_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_CURRENCY_CODE", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRODUCT_CURRENCY_CODE_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (PRODUCT_CURRENCY_CODE_jfieldId == IntPtr.Zero)
                        PRODUCT_CURRENCY_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_CURRENCY_CODE", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, PRODUCT_CURRENCY_CODE_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for PRODUCT_DESCRIPTION; the lookup signature declares the field's type as
            /// this enum itself.
            /// </summary>
            static IntPtr PRODUCT_DESCRIPTION_jfieldId;
            [global::Android.Runtime.RegisterAttribute("PRODUCT_DESCRIPTION")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo ProductDescription {
                get {
                    if (PRODUCT_DESCRIPTION_jfieldId == IntPtr.Zero)
                        PRODUCT_DESCRIPTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_DESCRIPTION", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRODUCT_DESCRIPTION_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (PRODUCT_DESCRIPTION_jfieldId == IntPtr.Zero)
                        PRODUCT_DESCRIPTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_DESCRIPTION", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, PRODUCT_DESCRIPTION_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for PRODUCT_ID, cached after the first lookup like the others.
            /// </summary>
            static IntPtr PRODUCT_ID_jfieldId;
            [global::Android.Runtime.RegisterAttribute("PRODUCT_ID")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo ProductId {
                get {
                    if (PRODUCT_ID_jfieldId == IntPtr.Zero)
                        PRODUCT_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_ID", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRODUCT_ID_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (PRODUCT_ID_jfieldId == IntPtr.Zero)
                        PRODUCT_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_ID", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, PRODUCT_ID_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for PRODUCT_PRICE; once resolved, the getter and setter reuse it.
            /// </summary>
            static IntPtr PRODUCT_PRICE_jfieldId;
            [global::Android.Runtime.RegisterAttribute("PRODUCT_PRICE")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo ProductPrice {
                get {
                    if (PRODUCT_PRICE_jfieldId == IntPtr.Zero)
                        PRODUCT_PRICE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_PRICE", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRODUCT_PRICE_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (PRODUCT_PRICE_jfieldId == IntPtr.Zero)
                        PRODUCT_PRICE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_PRICE", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, PRODUCT_PRICE_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for PRODUCT_TITLE, the last of the nine constants this wrapper exposes.
            /// </summary>
            static IntPtr PRODUCT_TITLE_jfieldId;
            [global::Android.Runtime.RegisterAttribute("PRODUCT_TITLE")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo ProductTitle {
                get {
                    if (PRODUCT_TITLE_jfieldId == IntPtr.Zero)
                        PRODUCT_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_TITLE", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRODUCT_TITLE_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (PRODUCT_TITLE_jfieldId == IntPtr.Zero)
                        PRODUCT_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_TITLE", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, PRODUCT_TITLE_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
            /// <summary>
            /// Separate class handle for this nested enum, filled on the first read of its
            /// class_ref.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Hides the inherited member with new, so every unqualified class_ref inside this enum
            /// resolves to the $CBIAPPurchaseInfo class instead of the outer CBAnalytics class.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo", ref java_class_handle);
                }
            }

            /// <summary>
            /// Reports the nested Java class to the base object machinery.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// The exact managed type of this sealed wrapper.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return typeof (CBIAPPurchaseInfo); }
            }

            /// <summary>
            /// Internal, so code outside this assembly cannot construct one; instances come from
            /// wrapping existing Java enum objects through GetObject or GetArray.
            /// </summary>
            internal CBIAPPurchaseInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
            /// <summary>
            /// Cached ID of the static valueOf method.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;
            /// <summary>
            /// Maps a constant name to its enum value through Java's valueOf. The name must match a
            /// declared constant exactly, so ValueOf("PRODUCT_ID") yields the same Java object as
            /// ProductId; under Java enum rules, an unknown name raises IllegalArgumentException.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;", "")]
            public static unsafe global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo ValueOf (string p0)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                // The name is converted to a Java string for the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // The local reference that valueOf returns becomes owned by the new wrapper
                // through TransferLocalRef.
                global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
                // The argument string's reference is released after the call; the returned wrapper
                // is unaffected.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Cached ID of the static values method.
            /// </summary>
            static IntPtr id_values;
            /// <summary>
            /// Returns every constant of the Java enum as a managed array, in declaration order as
            /// Java enums define it.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;", "")]
            public static unsafe global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo[] Values ()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPPurchaseInfo;");
                // GetArray takes ownership of the returned array reference and wraps each element
                // as a CBIAPPurchaseInfo.
                return (global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPPurchaseInfo));
            }

        }

        /// <summary>
        /// Wrapper for the nested Java enum passed as the second argument of
        /// TrackInAppPurchaseEvent; it exposes two constants.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/renratec/sdk/Tracking/CBAnalytics$CBIAPType", DoNotGenerateAcw=true)]
        public sealed class CBIAPType : global::Java.Lang.Enum {

            /// <summary>
            /// Field ID for AMAZON, resolved by whichever accessor runs first.
            /// </summary>
            static IntPtr AMAZON_jfieldId;
            [global::Android.Runtime.RegisterAttribute("AMAZON")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType Amazon {
                // Returns a wrapper that owns the local reference read from the static field.
                get {
                    if (AMAZON_jfieldId == IntPtr.Zero)
                        AMAZON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AMAZON", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPType;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AMAZON_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                // Writes the static field through a temporary local reference, which is released
                // right after the write.
                set {
                    if (AMAZON_jfieldId == IntPtr.Zero)
                        AMAZON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AMAZON", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPType;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, AMAZON_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for GOOGLE_PLAY, following the same lazy pattern as AMAZON.
            /// </summary>
            static IntPtr GOOGLE_PLAY_jfieldId;
            [global::Android.Runtime.RegisterAttribute("GOOGLE_PLAY")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType GooglePlay {
                get {
                    if (GOOGLE_PLAY_jfieldId == IntPtr.Zero)
                        GOOGLE_PLAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_PLAY", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPType;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GOOGLE_PLAY_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (GOOGLE_PLAY_jfieldId == IntPtr.Zero)
                        GOOGLE_PLAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_PLAY", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPType;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, GOOGLE_PLAY_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
            /// <summary>
            /// Class handle cache for this enum, independent of the outer class and the other
            /// nested enums.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Hides the outer class_ref, so all lookups inside this enum use the $CBIAPType class.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/renratec/sdk/Tracking/CBAnalytics$CBIAPType", ref java_class_handle);
                }
            }

            /// <summary>
            /// Reports the $CBIAPType class to the base object machinery.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// The exact managed type of this sealed wrapper.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return typeof (CBIAPType); }
            }

            /// <summary>
            /// Used only to wrap existing Java enum objects; transfer decides who owns the handle.
            /// </summary>
            internal CBIAPType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
            /// <summary>
            /// Cached ID of valueOf for this enum, kept apart from the same-named field in the
            /// other nested enums.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;
            /// <summary>
            /// Looks a constant up by its exact name, so ValueOf("GOOGLE_PLAY") returns the same
            /// constant as GooglePlay.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPType;", "")]
            public static unsafe global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType ValueOf (string p0)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPType;");
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // Calls the static method and hands the returned local reference to the wrapper.
                global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType __ret = global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Cached ID of values for this enum.
            /// </summary>
            static IntPtr id_values;
            /// <summary>
            /// Returns both constants as a managed array, in their Java declaration order.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPType;", "")]
            public static unsafe global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType[] Values ()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/renratec/sdk/Tracking/CBAnalytics$CBIAPType;");
                // Converts the Java array to a CBIAPType[] and takes ownership of the array
                // reference.
                return (global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBIAPType));
            }

        }

        /// <summary>
        /// Wrapper for the nested Java enum used as the level-type argument of both TrackLevelInfo
        /// overloads; besides five constants, it exposes an int through LevelType.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/renratec/sdk/Tracking/CBAnalytics$CBLevelType", DoNotGenerateAcw=true)]
        public sealed class CBLevelType : global::Java.Lang.Enum {

            /// <summary>
            /// Field ID for CHARACTER_LEVEL, shared by its getter and setter and resolved on first
            /// use.
            /// </summary>
            static IntPtr CHARACTER_LEVEL_jfieldId;
            [global::Android.Runtime.RegisterAttribute("CHARACTER_LEVEL")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType CharacterLevel {
                get {
                    if (CHARACTER_LEVEL_jfieldId == IntPtr.Zero)
                        CHARACTER_LEVEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHARACTER_LEVEL", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CHARACTER_LEVEL_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (CHARACTER_LEVEL_jfieldId == IntPtr.Zero)
                        CHARACTER_LEVEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHARACTER_LEVEL", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, CHARACTER_LEVEL_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for CURRENT_AREA, resolved lazily against this enum's class.
            /// </summary>
            static IntPtr CURRENT_AREA_jfieldId;
            [global::Android.Runtime.RegisterAttribute("CURRENT_AREA")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType CurrentArea {
                get {
                    if (CURRENT_AREA_jfieldId == IntPtr.Zero)
                        CURRENT_AREA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENT_AREA", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CURRENT_AREA_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (CURRENT_AREA_jfieldId == IntPtr.Zero)
                        CURRENT_AREA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENT_AREA", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, CURRENT_AREA_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for HIGHEST_LEVEL_REACHED; it stays zero until first accessed.
            /// </summary>
            static IntPtr HIGHEST_LEVEL_REACHED_jfieldId;
            [global::Android.Runtime.RegisterAttribute("HIGHEST_LEVEL_REACHED")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType HighestLevelReached {
                get {
                    if (HIGHEST_LEVEL_REACHED_jfieldId == IntPtr.Zero)
                        HIGHEST_LEVEL_REACHED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HIGHEST_LEVEL_REACHED", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HIGHEST_LEVEL_REACHED_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (HIGHEST_LEVEL_REACHED_jfieldId == IntPtr.Zero)
                        HIGHEST_LEVEL_REACHED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HIGHEST_LEVEL_REACHED", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, HIGHEST_LEVEL_REACHED_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for OTHER_NONSEQUENTIAL, cached after the first lookup.
            /// </summary>
            static IntPtr OTHER_NONSEQUENTIAL_jfieldId;
            [global::Android.Runtime.RegisterAttribute("OTHER_NONSEQUENTIAL")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType OtherNonsequential {
                get {
                    if (OTHER_NONSEQUENTIAL_jfieldId == IntPtr.Zero)
                        OTHER_NONSEQUENTIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OTHER_NONSEQUENTIAL", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OTHER_NONSEQUENTIAL_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (OTHER_NONSEQUENTIAL_jfieldId == IntPtr.Zero)
                        OTHER_NONSEQUENTIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OTHER_NONSEQUENTIAL", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, OTHER_NONSEQUENTIAL_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID for OTHER_SEQUENTIAL; its accessors follow the same read and write pattern
            /// as the constants above.
            /// </summary>
            static IntPtr OTHER_SEQUENTIAL_jfieldId;
            [global::Android.Runtime.RegisterAttribute("OTHER_SEQUENTIAL")]
            public static global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType OtherSequential {
                get {
                    if (OTHER_SEQUENTIAL_jfieldId == IntPtr.Zero)
                        OTHER_SEQUENTIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OTHER_SEQUENTIAL", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OTHER_SEQUENTIAL_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (OTHER_SEQUENTIAL_jfieldId == IntPtr.Zero)
                        OTHER_SEQUENTIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OTHER_SEQUENTIAL", "Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, OTHER_SEQUENTIAL_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
            /// <summary>
            /// Class handle cache for this enum.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Hides the outer class_ref, so field and method lookups here target the $CBLevelType
            /// class.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/renratec/sdk/Tracking/CBAnalytics$CBLevelType", ref java_class_handle);
                }
            }

            /// <summary>
            /// Reports the $CBLevelType class to the base object machinery.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// The exact managed type of this sealed wrapper.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return typeof (CBLevelType); }
            }

            /// <summary>
            /// Instances come only from wrapping Java enum objects handed back through JNI.
            /// </summary>
            internal CBLevelType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
            /// <summary>
            /// Cached ID of the instance method getLevelType.
            /// </summary>
            static IntPtr id_getLevelType;
            /// <summary>
            /// Returns the int produced by the Java object's getLevelType for this particular
            /// constant.
            /// </summary>
            public int LevelType {
                [global::Android.Runtime.RegisterAttribute ("getLevelType", "()I", "GetGetLevelTypeHandler")]
                get {
                    if (id_getLevelType == IntPtr.Zero)
                        id_getLevelType = JNIEnv.GetMethodID (class_ref, "getLevelType", "()I");
                    try {
                        // Called directly on Handle with no subclass check, because the wrapper is
                        // sealed and its type always equals ThresholdType.
                        return JNIEnv.CallIntMethod  (Handle, id_getLevelType);
                    } finally {
                    }
                }
            }

            /// <summary>
            /// Cached ID of valueOf for this enum.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;
            /// <summary>
            /// Looks a constant up by its exact name; for example, ValueOf("CURRENT_AREA") returns
            /// the same constant as CurrentArea.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;", "")]
            public static unsafe global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType ValueOf (string p0)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                // The name becomes a Java string local reference for the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // The returned local reference is owned by the new wrapper.
                global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType __ret = global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
                // Releases the argument string once the result has been wrapped.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Cached ID of values for this enum.
            /// </summary>
            static IntPtr id_values;
            /// <summary>
            /// Returns all five constants as a managed array, in Java declaration order.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;", "")]
            public static unsafe global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType[] Values ()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/renratec/sdk/Tracking/CBAnalytics$CBLevelType;");
                // GetArray takes ownership of the returned array reference and wraps each element
                // as a CBLevelType.
                return (global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Renratec.Sdk.Tracking.CBAnalytics.CBLevelType));
            }

        }
    }
}
