/*
 * Exposes a Java class's static methods A to E and its nested Java enum Level to managed code
 * through JNI. Each method is static. On first call it looks up its method ID and caches it in a
 * static field; on every call it converts the string argument into a Java string, invokes the
 * method on class_ref and deletes that string's local reference afterwards. Object and Throwable
 * arguments are passed by their existing handles. Level reads and writes the enum's three static
 * fields and wraps the enum's valueOf and values methods, using its own class_ref for the nested
 * Java class rather than the outer one.
 */
using System;
using Android.Runtime;

namespace Com.Renratec.Sdk.Libraries
{
    /// <summary>
    /// DoNotGenerateAcw marks that the Java class already exists, so no Java wrapper class is
    /// produced for this managed type. The Register name is how the runtime ties the two together.
    /// </summary>
    [global::Android.Runtime.Register("com/renratec/sdk/Libraries/CBLogging", DoNotGenerateAcw = true)]
    public sealed class CBLogging : global::Java.Lang.Object
    {
        /// <summary>
        /// Holds the Java class reference once FindClass has looked it up; it is zero before the
        /// first access to class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/renratec/sdk/Libraries/CBLogging", ref java_class_handle);
            }
        }

        /// <summary>
        /// These overrides report the Java class and managed type this wrapper binds, as in the
        /// other bound classes.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (CBLogging); }
        }

        /// <summary>
        /// Wraps an existing Java reference. It is internal and all bound methods are static, so
        /// outside code uses this type only through those methods.
        /// </summary>
        internal CBLogging (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Each overload keeps its own method ID field, because overloads of one Java name differ
        /// in signature and GetStaticMethodID resolves a name and signature pair to a single
        /// method.
        /// </summary>
        static IntPtr id_a_Ljava_lang_Object_Ljava_lang_String_;
        [global::Android.Runtime.Register("a", "(Ljava/lang/Object;Ljava/lang/String;)V", "")]
        public static unsafe void A (global::Java.Lang.Object p0, string p1)
        {
            if (id_a_Ljava_lang_Object_Ljava_lang_String_ == IntPtr.Zero)
                id_a_Ljava_lang_Object_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Ljava/lang/Object;Ljava/lang/String;)V");
            // p1 is converted to a Java string for the call; p0 needs no conversion because JValue
            // carries the Java object's existing handle.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallStaticVoidMethod (class_ref, id_a_Ljava_lang_Object_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
            // Deleting the local reference after the call keeps repeated calls from piling up
            // local references in the current JNI frame.
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// The three-argument form adds a Throwable, passed by handle like p0. The order of the
        /// JValue list must follow the Java signature: object, string, throwable.
        /// </summary>
        static IntPtr id_a_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_;
        [global::Android.Runtime.Register("a", "(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public static unsafe void A (global::Java.Lang.Object p0, string p1, global::Java.Lang.Throwable p2)
        {
            if (id_a_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
                id_a_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/Throwable;)V");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallStaticVoidMethod (class_ref, id_a_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_, new JValue (p0), new JValue (native_p1), new JValue (p2));
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// The single-string overload has no object argument; only its string is converted before
        /// the call and freed after it.
        /// </summary>
        static IntPtr id_a_Ljava_lang_String_;
        [global::Android.Runtime.Register("a", "(Ljava/lang/String;)V", "")]
        public static unsafe void A (string p0)
        {
            if (id_a_Ljava_lang_String_ == IntPtr.Zero)
                id_a_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JNIEnv.CallStaticVoidMethod (class_ref, id_a_Ljava_lang_String_, new JValue (native_p0));
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// B repeats the pattern of A for the Java method b, with a two-argument and a
        /// three-argument overload.
        /// </summary>
        static IntPtr id_b_Ljava_lang_Object_Ljava_lang_String_;
        [global::Android.Runtime.Register("b", "(Ljava/lang/Object;Ljava/lang/String;)V", "")]
        public static unsafe void B (global::Java.Lang.Object p0, string p1)
        {
            if (id_b_Ljava_lang_Object_Ljava_lang_String_ == IntPtr.Zero)
                id_b_Ljava_lang_Object_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "b", "(Ljava/lang/Object;Ljava/lang/String;)V");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallStaticVoidMethod (class_ref, id_b_Ljava_lang_Object_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// The Throwable overload of b differs from the two-argument one only in signature and the
        /// extra JValue.
        /// </summary>
        static IntPtr id_b_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_;
        [global::Android.Runtime.Register("b", "(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public static unsafe void B (global::Java.Lang.Object p0, string p1, global::Java.Lang.Throwable p2)
        {
            if (id_b_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
                id_b_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetStaticMethodID (class_ref, "b", "(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/Throwable;)V");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallStaticVoidMethod (class_ref, id_b_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_, new JValue (p0), new JValue (native_p1), new JValue (p2));
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// C binds the Java method c with the same two overloads and the same string handling.
        /// </summary>
        static IntPtr id_c_Ljava_lang_Object_Ljava_lang_String_;
        [global::Android.Runtime.Register("c", "(Ljava/lang/Object;Ljava/lang/String;)V", "")]
        public static unsafe void C (global::Java.Lang.Object p0, string p1)
        {
            if (id_c_Ljava_lang_Object_Ljava_lang_String_ == IntPtr.Zero)
                id_c_Ljava_lang_Object_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "c", "(Ljava/lang/Object;Ljava/lang/String;)V");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallStaticVoidMethod (class_ref, id_c_Ljava_lang_Object_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
            JNIEnv.DeleteLocalRef (native_p1);
        }

        static IntPtr id_c_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_;
        [global::Android.Runtime.Register("c", "(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public static unsafe void C (global::Java.Lang.Object p0, string p1, global::Java.Lang.Throwable p2)
        {
            if (id_c_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
                id_c_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetStaticMethodID (class_ref, "c", "(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/Throwable;)V");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallStaticVoidMethod (class_ref, id_c_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_, new JValue (p0), new JValue (native_p1), new JValue (p2));
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// D binds the Java method d with the same two overloads.
        /// </summary>
        static IntPtr id_d_Ljava_lang_Object_Ljava_lang_String_;
        [global::Android.Runtime.Register("d", "(Ljava/lang/Object;Ljava/lang/String;)V", "")]
        public static unsafe void D (global::Java.Lang.Object p0, string p1)
        {
            if (id_d_Ljava_lang_Object_Ljava_lang_String_ == IntPtr.Zero)
                id_d_Ljava_lang_Object_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "d", "(Ljava/lang/Object;Ljava/lang/String;)V");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallStaticVoidMethod (class_ref, id_d_Ljava_lang_Object_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
            JNIEnv.DeleteLocalRef (native_p1);
        }

        static IntPtr id_d_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_;
        [global::Android.Runtime.Register("d", "(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public static unsafe void D (global::Java.Lang.Object p0, string p1, global::Java.Lang.Throwable p2)
        {
            if (id_d_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
                id_d_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetStaticMethodID (class_ref, "d", "(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/Throwable;)V");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallStaticVoidMethod (class_ref, id_d_Ljava_lang_Object_Ljava_lang_String_Ljava_lang_Throwable_, new JValue (p0), new JValue (native_p1), new JValue (p2));
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// E has only the two-argument form; no Throwable overload of e is bound here.
        /// </summary>
        static IntPtr id_e_Ljava_lang_Object_Ljava_lang_String_;
        [global::Android.Runtime.Register("e", "(Ljava/lang/Object;Ljava/lang/String;)V", "")]
        public static unsafe void E (global::Java.Lang.Object p0, string p1)
        {
            if (id_e_Ljava_lang_Object_Ljava_lang_String_ == IntPtr.Zero)
                id_e_Ljava_lang_Object_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "e", "(Ljava/lang/Object;Ljava/lang/String;)V");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallStaticVoidMethod (class_ref, id_e_Ljava_lang_Object_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// Level wraps a Java enum nested in the Java class, named with a dollar sign as Java names
        /// nested classes. It derives from Java.Lang.Enum, so its constants are Java objects rather
        /// than a C# enum.
        /// </summary>
        [global::Android.Runtime.Register("com/renratec/sdk/Libraries/CBLogging$Level", DoNotGenerateAcw = true)]
        public sealed class Level : global::Java.Lang.Enum
        {


            /// <summary>
            /// The field ID for ALL is fetched on the first get or set and shared by both
            /// accessors.
            /// </summary>
            static IntPtr ALL_jfieldId;

            [global::Android.Runtime.Register("ALL")]
            public static global::Com.Renratec.Sdk.Libraries.CBLogging.Level All {
                get {
                    if (ALL_jfieldId == IntPtr.Zero)
                        ALL_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "ALL", "Lcom/renratec/sdk/Libraries/CBLogging$Level;");
                    // GetStaticObjectField returns a local reference to the enum constant;
                    // GetObject wraps it and takes over that reference.
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, ALL_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Libraries.CBLogging.Level> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (ALL_jfieldId == IntPtr.Zero)
                        ALL_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "ALL", "Lcom/renratec/sdk/Libraries/CBLogging$Level;");
                    // ToLocalJniHandle yields a local reference for the value's Java object, and
                    // SetStaticField stores it into the Java field. The field keeps its own
                    // reference, so deleting the local one leaves the stored value in place.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, ALL_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }

            /// <summary>
            /// INTEGRATION follows the same get and set path as All, with its own cached field ID.
            /// </summary>
            static IntPtr INTEGRATION_jfieldId;

            [global::Android.Runtime.Register("INTEGRATION")]
            public static global::Com.Renratec.Sdk.Libraries.CBLogging.Level Integration {
                get {
                    if (INTEGRATION_jfieldId == IntPtr.Zero)
                        INTEGRATION_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "INTEGRATION", "Lcom/renratec/sdk/Libraries/CBLogging$Level;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, INTEGRATION_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Libraries.CBLogging.Level> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (INTEGRATION_jfieldId == IntPtr.Zero)
                        INTEGRATION_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "INTEGRATION", "Lcom/renratec/sdk/Libraries/CBLogging$Level;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, INTEGRATION_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }

            /// <summary>
            /// NONE likewise has its own field ID and the same wrap-on-get, local-reference-on-set
            /// handling.
            /// </summary>
            static IntPtr NONE_jfieldId;

            [global::Android.Runtime.Register("NONE")]
            public static global::Com.Renratec.Sdk.Libraries.CBLogging.Level None {
                get {
                    if (NONE_jfieldId == IntPtr.Zero)
                        NONE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "NONE", "Lcom/renratec/sdk/Libraries/CBLogging$Level;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, NONE_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Libraries.CBLogging.Level> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (NONE_jfieldId == IntPtr.Zero)
                        NONE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "NONE", "Lcom/renratec/sdk/Libraries/CBLogging$Level;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, NONE_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }

            static IntPtr id_valueOf_Ljava_lang_String_;
            [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Libraries/CBLogging$Level;", "")]
            public static unsafe global::Com.Renratec.Sdk.Libraries.CBLogging.Level ValueOf (string p0)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Libraries/CBLogging$Level;");
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // The string must match a constant's name exactly, including case, as Java's enum
                // valueOf requires. The returned reference is wrapped in the same way as the field
                // getters.
                Com.Renratec.Sdk.Libraries.CBLogging.Level __ret = global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Libraries.CBLogging.Level> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            static IntPtr id_values;
            [global::Android.Runtime.Register("values", "()[Lcom/renratec/sdk/Libraries/CBLogging$Level;", "")]
            public static unsafe global::Com.Renratec.Sdk.Libraries.CBLogging.Level[] Values ()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/renratec/sdk/Libraries/CBLogging$Level;");
                // GetArray copies the Java array into a managed Level array, wrapping each
                // element. The as cast gives null instead of throwing if the result is not a Level
                // array.
                return (Android.Runtime.JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Com.Renratec.Sdk.Libraries.CBLogging.Level)) as Com.Renratec.Sdk.Libraries.CBLogging.Level[]);
            }

            internal Level (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Level's own java_class_handle and class_ref hide the outer members of the same name,
            /// so inside Level every lookup targets the nested Java class.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/renratec/sdk/Libraries/CBLogging$Level", ref java_class_handle);
                }
            }

            /// <summary>
            /// ThresholdClass and ThresholdType report the nested enum class and the Level type
            /// rather than the outer CBLogging.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (Level); }
            }
        }
    }
}
