/*
 * Exposes the static methods of the Java class com/renratec/sdk/Libraries/CBUtility to C# through
 * JNI. Each wrapper looks up its Java method ID on its first call and caches it in a static field.
 * It then packs its arguments into a JValue array and calls the static method on the class
 * reference, which is also resolved and cached on first use. Object results come back as local
 * references that the conversion call takes over, so callers get a managed string or peer object.
 * Instances are created only from existing Java references, through the internal handle
 * constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Renratec.Sdk.Libraries {
    /// <summary>
    /// DoNotGenerateAcw tells the build not to generate an Android callable wrapper, because the
    /// Java class named here is expected to exist already.
    /// </summary>
    [Register ("com/renratec/sdk/Libraries/CBUtility", DoNotGenerateAcw = true)]
    public sealed class CBUtility : Java.Lang.Object {
        /// <summary>
        /// Stays zero until class_ref first runs FindClass, which then stores the class handle here
        /// for reuse by every wrapper.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Each id_ field starts at zero and caches one JNI method ID after the first call of its
        /// wrapper. A method ID stays valid for the class, so a repeated lookup only stores the
        /// same value again.
        /// </summary>
        static IntPtr id_a;
        static IntPtr id_a_Landroid_content_Context_;
        static IntPtr id_a_Landroid_os_Handler_;
        static IntPtr id_a_FLandroid_content_Context_;
        static IntPtr id_a_ILandroid_content_Context_;
        static IntPtr id_a_Ljava_util_Map_;
        static IntPtr id_a_Lorg_apache_http_HttpEntity_;
        static IntPtr id_a_Lorg_apache_http_HttpResponse_;
        static IntPtr id_b;
        static IntPtr id_b_Landroid_content_Context_;
        static IntPtr id_d;
        static IntPtr id_e;
        static IntPtr id_throwProguardError_Ljava_lang_Exception_;

        internal static IntPtr class_ref {
            get {
                // Passing the field by ref makes FindClass return the cached handle when it is
                // non-zero and do the lookup only once.
                return JNIEnv.FindClass ("com/renratec/sdk/Libraries/CBUtility", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the bound Java class and managed type to the
        /// Java.Lang.Object base, which uses them to resolve instance calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (CBUtility); }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java reference; transfer says whether the
        /// new wrapper takes ownership of that reference.
        /// </summary>
        internal CBUtility (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("a", "()Landroid/content/SharedPreferences;", "")]
        public static Android.Content.ISharedPreferences A ()
        {
            // Zero means the ID has not been looked up. The name and descriptor must match the
            // Java method exactly, or the lookup fails at run time.
            if (id_a == IntPtr.Zero)
                id_a = JNIEnv.GetStaticMethodID (class_ref, "a", "()Landroid/content/SharedPreferences;");
            // TransferLocalRef hands the returned local reference to GetObject, which wraps it as
            // ISharedPreferences or yields null for a null result.
            return Java.Lang.Object.GetObject<Android.Content.ISharedPreferences> (JNIEnv.CallStaticObjectMethod (class_ref, id_a), JniHandleOwnership.TransferLocalRef);
        }

        [Register ("a", "(Landroid/content/Context;)Z", "")]
        public static bool A (Android.Content.Context p0)
        {
            if (id_a_Landroid_content_Context_ == IntPtr.Zero)
                id_a_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Landroid/content/Context;)Z");
            JValue[] args = new JValue[1];
            args [0] = new JValue (p0);
            // If the Java side throws, the JNIEnv call rethrows the exception in managed code
            // instead of returning a value.
            return JNIEnv.CallStaticBooleanMethod (class_ref, id_a_Landroid_content_Context_, args);
        }

        [Register ("a", "(Landroid/os/Handler;)V", "")]
        public static void A (Android.OS.Handler p0)
        {
            if (id_a_Landroid_os_Handler_ == IntPtr.Zero)
                id_a_Landroid_os_Handler_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Landroid/os/Handler;)V");
            JValue[] args = new JValue[1];
            args [0] = new JValue (p0);
            JNIEnv.CallStaticVoidMethod (class_ref, id_a_Landroid_os_Handler_, args);
        }

        [Register ("a", "(FLandroid/content/Context;)F", "")]
        public static float A (float p0, Android.Content.Context p1)
        {
            if (id_a_FLandroid_content_Context_ == IntPtr.Zero)
                id_a_FLandroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(FLandroid/content/Context;)F");
            // The order of the arguments in the array must follow the descriptor, with the float
            // first and the Context second.
            JValue[] args = new JValue[2];
            args [0] = new JValue (p0);
            args [1] = new JValue (p1);
            return JNIEnv.CallStaticFloatMethod (class_ref, id_a_FLandroid_content_Context_, args);
        }

        [Register ("a", "(ILandroid/content/Context;)I", "")]
        public static int A (int p0, Android.Content.Context p1)
        {
            if (id_a_ILandroid_content_Context_ == IntPtr.Zero)
                id_a_ILandroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(ILandroid/content/Context;)I");
            JValue[] args = new JValue[2];
            args [0] = new JValue (p0);
            args [1] = new JValue (p1);
            return JNIEnv.CallStaticIntMethod (class_ref, id_a_ILandroid_content_Context_, args);
        }

        [Register ("a", "(Ljava/util/Map;)Ljava/lang/String;", "")]
        public static string A (IDictionary<string, Java.Lang.Object> p0)
        {
            if (id_a_Ljava_util_Map_ == IntPtr.Zero)
                id_a_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Ljava/util/Map;)Ljava/lang/String;");
            // The managed dictionary is copied into a new Java Map local reference that this
            // method owns and must release.
            IntPtr native_p0 = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (p0);
            JValue[] args = new JValue[1];
            args [0] = new JValue (native_p0);
            // GetString converts the returned Java string and releases its local reference; a null
            // Java result becomes null.
            string result = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_a_Ljava_util_Map_, args), JniHandleOwnership.TransferLocalRef);
            // The Map reference is freed only after the call has returned and its result has been
            // read. Skipping this would leak one local reference per call.
            JNIEnv.DeleteLocalRef (native_p0);
            return result;
        }

        [Register ("a", "(Lorg/apache/http/HttpEntity;)V", "")]
        public static void A (Org.Apache.Http.IHttpEntity p0)
        {
            if (id_a_Lorg_apache_http_HttpEntity_ == IntPtr.Zero)
                id_a_Lorg_apache_http_HttpEntity_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Lorg/apache/http/HttpEntity;)V");
            JValue[] args = new JValue[1];
            args [0] = new JValue (p0);
            JNIEnv.CallStaticVoidMethod (class_ref, id_a_Lorg_apache_http_HttpEntity_, args);
        }

        [Register ("a", "(Lorg/apache/http/HttpResponse;)V", "")]
        public static void A (Org.Apache.Http.IHttpResponse p0)
        {
            if (id_a_Lorg_apache_http_HttpResponse_ == IntPtr.Zero)
                id_a_Lorg_apache_http_HttpResponse_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Lorg/apache/http/HttpResponse;)V");
            JValue[] args = new JValue[1];
            args [0] = new JValue (p0);
            JNIEnv.CallStaticVoidMethod (class_ref, id_a_Lorg_apache_http_HttpResponse_, args);
        }

        [Register ("b", "()Z", "")]
        public static bool B ()
        {
            if (id_b == IntPtr.Zero)
                id_b = JNIEnv.GetStaticMethodID (class_ref, "b", "()Z");
            // This overload takes no parameters, so the call passes no argument array.
            return JNIEnv.CallStaticBooleanMethod (class_ref, id_b);
        }

        [Register ("b", "(Landroid/content/Context;)F", "")]
        public static float B (Android.Content.Context p0)
        {
            if (id_b_Landroid_content_Context_ == IntPtr.Zero)
                id_b_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "b", "(Landroid/content/Context;)F");
            JValue[] args = new JValue[1];
            args [0] = new JValue (p0);
            return JNIEnv.CallStaticFloatMethod (class_ref, id_b_Landroid_content_Context_, args);
        }

        [Register ("d", "()Ljava/lang/String;", "")]
        public static string D ()
        {
            if (id_d == IntPtr.Zero)
                id_d = JNIEnv.GetStaticMethodID (class_ref, "d", "()Ljava/lang/String;");
            // As in the Map overload, ownership of the returned string reference passes to
            // GetString.
            return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_d), JniHandleOwnership.TransferLocalRef);
        }

        [Register ("e", "()Landroid/os/Handler;", "")]
        public static Android.OS.Handler E ()
        {
            if (id_e == IntPtr.Zero)
                id_e = JNIEnv.GetStaticMethodID (class_ref, "e", "()Landroid/os/Handler;");
            // The returned Handler reference is wrapped as a managed peer in the same way as the
            // SharedPreferences result of A().
            return Java.Lang.Object.GetObject<Android.OS.Handler> (JNIEnv.CallStaticObjectMethod (class_ref, id_e), JniHandleOwnership.TransferLocalRef);
        }

        [Register ("throwProguardError", "(Ljava/lang/Exception;)V", "")]
        public static void ThrowProguardError (Java.Lang.Exception p0)
        {
            if (id_throwProguardError_Ljava_lang_Exception_ == IntPtr.Zero)
                id_throwProguardError_Ljava_lang_Exception_ = JNIEnv.GetStaticMethodID (class_ref, "throwProguardError", "(Ljava/lang/Exception;)V");
            JValue[] args = new JValue[1];
            args [0] = new JValue (p0);
            // Any Java exception raised by this call surfaces as a managed exception to the
            // caller.
            JNIEnv.CallStaticVoidMethod (class_ref, id_throwProguardError_Ljava_lang_Exception_, args);
        }
    }
}
