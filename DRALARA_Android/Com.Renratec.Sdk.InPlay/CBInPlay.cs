/*
 * Lets managed code work with a Java class through JNI. It can read an instance's icon, name and
 * location string, call its instance methods, and use three static methods keyed by a string to
 * cache, test for and fetch instances. Each member looks up its Java method ID on first use,
 * stores it in a static field and reuses it afterwards; all lookups and static calls resolve
 * against class_ref, which loads the Java class once. Outside code does not construct instances:
 * GetInPlay returns them, wrapping the Java reference through the internal constructor. String
 * arguments are turned into Java strings whose local references are released after the call.
 */
using System;
using Android.Graphics;
using Android.Runtime;

namespace Com.Renratec.Sdk.InPlay
{
    /// <summary>
    /// Cbin play.
    /// </summary>
    [Register("com/renratec/sdk/InPlay/CBInPlay", DoNotGenerateAcw = true)]
    public sealed class CBInPlay : Java.Lang.Object
    {
        /// <summary>
        /// Method IDs for the three getters stay zero until the matching property is first read. A
        /// JNI method ID stays valid while its class is loaded, so each one is looked up only once.
        /// </summary>
        static IntPtr id_getAppIcon;
        static IntPtr id_getAppName;
        static IntPtr id_getLocation;

        /// <summary>
        /// Gets the app icon.
        /// </summary>
        /// <value>The app icon.</value>
        public Bitmap AppIcon {
            [Register ("getAppIcon", "()Landroid/graphics/Bitmap;", "GetGetAppIconHandler")]
            get {
                if (id_getAppIcon == IntPtr.Zero)
                    id_getAppIcon = JNIEnv.GetMethodID (class_ref, "getAppIcon", "()Landroid/graphics/Bitmap;");
                // TransferLocalRef hands the local reference returned by getAppIcon to the Bitmap
                // wrapper, which takes ownership of it, so no DeleteLocalRef is needed here.
                return Java.Lang.Object.GetObject<Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_getAppIcon), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Gets the name of the app.
        /// </summary>
        /// <value>The name of the app.</value>
        public string AppName {
            [Register ("getAppName", "()Ljava/lang/String;", "GetGetAppNameHandler")]
            get {
                if (id_getAppName == IntPtr.Zero)
                    id_getAppName = JNIEnv.GetMethodID (class_ref, "getAppName", "()Ljava/lang/String;");
                // GetString copies the Java string into a managed string and, with
                // TransferLocalRef, releases the local reference it was given.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppName), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Gets the location.
        /// </summary>
        /// <value>The location.</value>
        public string Location {
            [Register ("getLocation", "()Ljava/lang/String;", "GetGetLocationHandler")]
            get {
                // The name and signature passed to GetMethodID must match the Java declaration
                // exactly for the lookup to succeed.
                if (id_getLocation == IntPtr.Zero)
                    id_getLocation = JNIEnv.GetMethodID (class_ref, "getLocation", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLocation), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The Bitmap overload needs no conversion: JValue carries the Bitmap wrapper's existing
        /// handle, so no local reference is created and none is freed.
        /// </summary>
        static IntPtr id_a_Landroid_graphics_Bitmap_;
        [Register("a", "(Landroid/graphics/Bitmap;)V", "")]
        protected unsafe void A(global::Android.Graphics.Bitmap p0)
        {
            if (id_a_Landroid_graphics_Bitmap_ == IntPtr.Zero)
                id_a_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID(class_ref, "a", "(Landroid/graphics/Bitmap;)V");
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_a_Landroid_graphics_Bitmap_, new JValue(p0));
        }

        static IntPtr id_a_Ljava_lang_String_;
        [Register("a", "(Ljava/lang/String;)V", "")]
        protected unsafe void A(string p0)
        {
            if (id_a_Ljava_lang_String_ == IntPtr.Zero)
                id_a_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "a", "(Ljava/lang/String;)V");
            // This Java string is a local reference made for this call alone. It is deleted only
            // after CallVoidMethod returns, because the Java method reads it during the call.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_a_Ljava_lang_String_, new JValue(native_p0));
            JNIEnv.DeleteLocalRef(native_p0);
        }

        /// <summary>
        /// Click this instance.
        /// </summary>
        static IntPtr id_click;
        [Register("click", "()V", "")]
        public unsafe void Click()
        {
            if (id_click == IntPtr.Zero)
                id_click = JNIEnv.GetMethodID(class_ref, "click", "()V");
            // Instance calls pass this wrapper's Handle, so they run against the Java object it
            // wraps; this method takes no arguments.
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_click);
        }

        /// <summary>
        /// B mirrors A(string), calling the Java method named b with the same convert, call and
        /// delete sequence.
        /// </summary>
        static IntPtr id_b_Ljava_lang_String_;
        [Register("b", "(Ljava/lang/String;)V", "")]
        protected unsafe void B(string p0)
        {
            if (id_b_Ljava_lang_String_ == IntPtr.Zero)
                id_b_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "b", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_b_Ljava_lang_String_, new JValue(native_p0));
            JNIEnv.DeleteLocalRef(native_p0);
        }

        /// <summary>
        /// Cachs the in play.
        /// </summary>
        /// <param name="p0">P0.</param>
        static IntPtr id_cacheInPlay_Ljava_lang_String_;
        /// <summary>
        /// Static methods resolve with GetStaticMethodID and are invoked on class_ref rather than
        /// on an instance Handle, so they need no CBInPlay object.
        /// </summary>
        [Register("cacheInPlay", "(Ljava/lang/String;)V", "")]
        public static unsafe void CacheInPlay(string p0)
        {
            if (id_cacheInPlay_Ljava_lang_String_ == IntPtr.Zero)
                id_cacheInPlay_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "cacheInPlay", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            // The try/finally frees the Java string even when the call throws, for example when a
            // Java exception is rethrown as a managed one.
            try {
                JNIEnv.CallStaticVoidMethod(class_ref, id_cacheInPlay_Ljava_lang_String_, new JValue(native_p0));
            } finally {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Gets the in play.
        /// </summary>
        /// <returns>The in play.</returns>
        /// <param name="p0">P0.</param>
        static IntPtr id_getInPlay_Ljava_lang_String_;
        [Register("getInPlay", "(Ljava/lang/String;)Lcom/renratec/sdk/InPlay/CBInPlay;", "")]
        public static unsafe global::Com.Renratec.Sdk.InPlay.CBInPlay GetInPlay(string p0)
        {
            if (id_getInPlay_Ljava_lang_String_ == IntPtr.Zero)
                id_getInPlay_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "getInPlay", "(Ljava/lang/String;)Lcom/renratec/sdk/InPlay/CBInPlay;");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            Com.Renratec.Sdk.InPlay.CBInPlay __ret;
            try {
                // The returned reference is wrapped as CBInPlay, and the wrapper takes over its
                // local reference. The result is held in __ret so the finally block can free the
                // argument string before the method returns.
                __ret = Java.Lang.Object.GetObject<Com.Renratec.Sdk.InPlay.CBInPlay>(JNIEnv.CallStaticObjectMethod(class_ref, id_getInPlay_Ljava_lang_String_, new JValue(native_p0)), JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(native_p0);
            }
            return __ret;
        }

        static IntPtr id_hasInPlay_Ljava_lang_String_;
        [Register("hasInPlay", "(Ljava/lang/String;)Z", "")]
        public static unsafe bool HasInPlay(string p0)
        {
            if (id_hasInPlay_Ljava_lang_String_ == IntPtr.Zero)
                id_hasInPlay_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "hasInPlay", "(Ljava/lang/String;)Z");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            bool __ret;
            try {
                // The Java boolean comes back as a managed bool; the argument string is still
                // freed in the finally block before returning.
                __ret = JNIEnv.CallStaticBooleanMethod(class_ref, id_hasInPlay_Ljava_lang_String_, new JValue(native_p0));
            } finally {
                JNIEnv.DeleteLocalRef(native_p0);
            }
            return __ret;
        }

        /// <summary>
        /// Show this instance.
        /// </summary>
        static IntPtr id_show;
        [Register("show", "()V", "")]
        public unsafe void Show()
        {
            if (id_show == IntPtr.Zero)
                id_show = JNIEnv.GetMethodID(class_ref, "show", "()V");
            // Show follows the same path as Click: a lazily cached ID and a no-argument call on
            // this object's Handle.
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_show);
        }

        internal static IntPtr java_class_handle;
        /// <summary>
        /// FindClass stores the looked-up class in java_class_handle and reuses it on later calls,
        /// so every member shares one class reference.
        /// </summary>
        internal static IntPtr class_ref{
            get {
                return JNIEnv.FindClass("com/renratec/sdk/InPlay/CBInPlay", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type this wrapper binds.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof(CBInPlay); }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether the wrapper takes over that
        /// reference or only borrows it. Because it is internal, outside code gets instances from
        /// GetInPlay rather than constructing them.
        /// </summary>
        internal CBInPlay(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
