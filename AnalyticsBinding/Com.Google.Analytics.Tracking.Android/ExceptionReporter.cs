/*
 * Exposes three Java types to managed code through JNI: the crash handler ExceptionReporter, an
 * invoker for any Java object that implements ServiceManager, and the annotation VisibleForTesting
 * with its concrete invoker. Each managed object wraps a handle to a Java peer. A managed-to-Java
 * call looks up a JNI method ID once, caches it in a field, and then invokes it on that handle.
 * The reverse path runs through each static n_ method and the Get…Handler factory named in its
 * Register attribute: Java calls the n_ method, which resolves the managed object for the incoming
 * handle and calls the managed member.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Lang.Annotation;
using Java.Lang.Reflect;
using Java.Util;

namespace Com.Google.Analytics.Tracking.Android
{
    /// <summary>
    /// DoNotGenerateAcw means no Android callable wrapper is built for this type itself, so the
    /// existing Java class com/google/analytics/tracking/android/ExceptionReporter backs each
    /// instance.
    /// </summary>
    [Register ("com/google/analytics/tracking/android/ExceptionReporter", DoNotGenerateAcw=true)]
    public class ExceptionReporter : Java.Lang.Object, Java.Lang.Thread.IUncaughtExceptionHandler {
        /// <summary>
        /// Starts as IntPtr.Zero. The first read of class_ref passes it by ref to FindClass, which
        /// fills it, and later reads reuse the stored class reference.
        /// </summary>
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/google/analytics/tracking/android/ExceptionReporter", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark the bound level of the hierarchy. Members compare
        /// GetType() with ThresholdType to tell an exact ExceptionReporter from a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (ExceptionReporter); }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. The transfer argument
        /// decides whether this wrapper takes over the incoming reference.
        /// </summary>
        protected ExceptionReporter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_;
        [Register (".ctor", "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;)V", "")]
        public unsafe ExceptionReporter (global::Com.Google.Analytics.Tracking.Android.Tracker p0, global::Com.Google.Analytics.Tracking.Android.IServiceManager p1, global::Java.Lang.Thread.IUncaughtExceptionHandler p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the peer was already attached before this body ran, so
            // creating another Java object would orphan it.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass needs its own Java type so that Java can reach its overrides.
            // CreateInstance builds that type from GetType() instead of the plain
            // ExceptionReporter class.
            if (GetType () != typeof (ExceptionReporter)) {
                SetHandle (
                        JNIEnv.CreateInstance (GetType (), "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;)V", new JValue (p0), new JValue (p1), new JValue (p2)),
                        JniHandleOwnership.TransferLocalRef);
                return;
            }

            // The constructor ID is resolved once against class_ref and reused by every later
            // construction.
            if (id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_ == IntPtr.Zero)
                id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;)V");
            // NewObject returns a local reference. TransferLocalRef hands it to this object, which
            // then owns the peer. p1 is typed IServiceManager here but travels as the Java
            // ServiceManager named in the signature.
            SetHandle (
                    JNIEnv.NewObject (class_ref, id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_, new JValue (p0), new JValue (p1), new JValue (p2)),
                    JniHandleOwnership.TransferLocalRef);
        }


        /// <summary>
        /// Holding the delegate in a static field keeps one instance alive for as long as native
        /// code may call it, and repeated handler requests reuse that instance.
        /// </summary>
        static Delegate cb_getExceptionParser;
        #pragma warning disable 0169
        static Delegate GetGetExceptionParserHandler ()
        {
            if (cb_getExceptionParser == null)
                cb_getExceptionParser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionParser);
            return cb_getExceptionParser;
        }

        /// <summary>
        /// Java calls this to run getExceptionParser on a managed subclass. DoNotTransfer leaves
        /// ownership of native__this with the caller, and the result goes back as a local JNI
        /// handle, as JNI expects for returned objects.
        /// </summary>
        static IntPtr n_GetExceptionParser (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Google.Analytics.Tracking.Android.ExceptionReporter __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ExceptionReporter> (native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ExceptionParser);
        }
#pragma warning restore 0169

        static Delegate cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
        #pragma warning disable 0169
        static Delegate GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler ()
        {
            if (cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == null)
                cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_);
            return cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
        }

        /// <summary>
        /// Both the target and the argument are looked up without taking ownership, because Java
        /// keeps its references. The managed property setter then runs, so a subclass override of
        /// ExceptionParser applies.
        /// </summary>
        static void n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Google.Analytics.Tracking.Android.ExceptionReporter __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ExceptionReporter> (native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Google.Analytics.Tracking.Android.IExceptionParser p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ExceptionParser = p0;
        }
#pragma warning restore 0169


        static IntPtr id_getExceptionParser;
        static IntPtr id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
        /// <summary>
        /// The getter and setter each cache their own method ID on first use and take one of two
        /// call paths depending on the runtime type.
        /// </summary>
        public virtual unsafe global::Com.Google.Analytics.Tracking.Android.IExceptionParser ExceptionParser {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/method[@name='getExceptionParser' and count(parameter)=0]"
            [Register ("getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;", "GetGetExceptionParserHandler")]
            get {
                if (id_getExceptionParser == IntPtr.Zero)
                    id_getExceptionParser = JNIEnv.GetMethodID (class_ref, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;");

                // For an exact ExceptionReporter a normal virtual call is enough. For a managed
                // subclass a nonvirtual call against ThresholdClass runs the Java base
                // implementation, so a base call from a subclass override does not dispatch back
                // into that override and recurse.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallObjectMethod  (Handle, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/method[@name='setExceptionParser' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.ExceptionParser']]"
            [Register ("setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V", "GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler")]
            set {
                // Same two-way split as the getter. The value goes to Java as a JValue wrapping
                // its handle.
                if (id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == IntPtr.Zero)
                    id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNIEnv.GetMethodID (class_ref, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V");

                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
            }
        }

        static Delegate cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
        #pragma warning disable 0169
        static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler ()
        {
            if (cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == null)
                cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_);
            return cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Java-to-managed path for uncaughtException. The thread and the throwable are wrapped
        /// without taking ownership, then passed to the managed virtual method so that overrides
        /// see them.
        /// </summary>
        static void n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Google.Analytics.Tracking.Android.ExceptionReporter __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ExceptionReporter> (native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Thread p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.UncaughtException (p0, p1);
        }
#pragma warning restore 0169

        static IntPtr id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/method[@name='uncaughtException' and count(parameter)=2 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='java.lang.Throwable']]"
        [Register ("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void UncaughtException (global::Java.Lang.Thread p0, global::Java.Lang.Throwable p1)
        {
            // The method ID is cached once in a static field. The type check below chooses a
            // virtual call or a nonvirtual call to the base, for the same reason as in
            // ExceptionParser.
            if (id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == IntPtr.Zero)
                id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V");

            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_, new JValue (p0), new JValue (p1));
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_, new JValue (p0), new JValue (p1));
        }

    }

    /// <summary>
    /// Wraps any Java object that implements ServiceManager. Unlike ExceptionReporter, it keeps a
    /// class reference per instance, taken from the object's actual runtime class, so method IDs
    /// resolve on the implementing class.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/analytics/tracking/android/ServiceManager", DoNotGenerateAcw=true)]
    internal class IServiceManagerInvoker : global::Java.Lang.Object, global::Com.Google.Analytics.Tracking.Android.IServiceManager {
        /// <summary>
        /// Global reference to the wrapped object's own class. It is created in the constructor and
        /// released in Dispose.
        /// </summary>
        IntPtr class_ref;

        public static global::Com.Google.Analytics.Tracking.Android.IServiceManager GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IServiceManager> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor argument, before any wrapping happens. A handle whose
        /// Java object is not a ServiceManager fails with an InvalidCastException naming its real
        /// class.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.ServiceManager"));
            return handle;
        }

        /// <summary>
        /// Deletes the global class reference. Resetting the field to IntPtr.Zero turns a second
        /// Dispose into a no-op instead of deleting the reference twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// GetObjectClass yields a local reference that is valid only in the current JNI frame. It
        /// is promoted to a global reference so it outlives the frame, and the local one is deleted
        /// so local references do not pile up.
        /// </summary>
        public IServiceManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// ThresholdClass returns the per-instance class, so lookups target whatever class the
        /// wrapped object really has.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return this.class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IServiceManagerInvoker); }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed dispatch callback, created on first request.
        /// </summary>
        static Delegate cb_dispatch;
        #pragma warning disable 0169
        static Delegate GetDispatchHandler ()
        {
            if (cb_dispatch == null)
                cb_dispatch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispatch);
            return cb_dispatch;
        }

        /// <summary>
        /// Resolves the managed IServiceManager for the Java handle, without taking ownership, and
        /// calls its Dispatch.
        /// </summary>
        static void n_Dispatch (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Google.Analytics.Tracking.Android.IServiceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IServiceManager> (native__this, JniHandleOwnership.DoNotTransfer);
            __this.Dispatch ();
        }
#pragma warning restore 0169

        /// <summary>
        /// The ID is an instance field, not a static one, because class_ref differs between
        /// instances and IDs from one implementing class are not reused for another.
        /// </summary>
        IntPtr id_dispatch;
        /// <summary>
        /// Always a plain virtual call. This invoker has no subclass case, so there is no
        /// ThresholdType branch.
        /// </summary>
        public unsafe void Dispatch ()
        {
            if (id_dispatch == IntPtr.Zero)
                id_dispatch = JNIEnv.GetMethodID (class_ref, "dispatch", "()V");
            JNIEnv.CallVoidMethod (Handle, id_dispatch);
        }

        /// <summary>
        /// Cached delegate for setDispatchPeriod callbacks. The int argument crosses JNI unchanged.
        /// </summary>
        static Delegate cb_setDispatchPeriod_I;
        #pragma warning disable 0169
        static Delegate GetSetDispatchPeriod_IHandler ()
        {
            if (cb_setDispatchPeriod_I == null)
                cb_setDispatchPeriod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDispatchPeriod_I);
            return cb_setDispatchPeriod_I;
        }

        /// <summary>
        /// Forwards the int from Java as is. Nothing here checks its range.
        /// </summary>
        static void n_SetDispatchPeriod_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Google.Analytics.Tracking.Android.IServiceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IServiceManager> (native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDispatchPeriod (p0);
        }
#pragma warning restore 0169

        IntPtr id_setDispatchPeriod_I;
        /// <summary>
        /// Passes the int to Java's setDispatchPeriod(I). Any meaning or limit for the value is
        /// left to the Java side.
        /// </summary>
        public unsafe void SetDispatchPeriod (int p0)
        {
            if (id_setDispatchPeriod_I == IntPtr.Zero)
                id_setDispatchPeriod_I = JNIEnv.GetMethodID (class_ref, "setDispatchPeriod", "(I)V");
            JNIEnv.CallVoidMethod (Handle, id_setDispatchPeriod_I, new JValue (p0));
        }

        /// <summary>
        /// Cached delegate for updateConnectivityStatus callbacks, which carry a JNI boolean.
        /// </summary>
        static Delegate cb_updateConnectivityStatus_Z;
        #pragma warning disable 0169
        static Delegate GetUpdateConnectivityStatus_ZHandler ()
        {
            if (cb_updateConnectivityStatus_Z == null)
                cb_updateConnectivityStatus_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UpdateConnectivityStatus_Z);
            return cb_updateConnectivityStatus_Z;
        }

        /// <summary>
        /// The JNI boolean arrives already marshaled as a managed bool.
        /// </summary>
        static void n_UpdateConnectivityStatus_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Google.Analytics.Tracking.Android.IServiceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IServiceManager> (native__this, JniHandleOwnership.DoNotTransfer);
            __this.UpdateConnectivityStatus (p0);
        }
#pragma warning restore 0169

        IntPtr id_updateConnectivityStatus_Z;
        /// <summary>
        /// The method ID is resolved with the (Z)V signature, the JNI code for a boolean parameter
        /// and a void return.
        /// </summary>
        public unsafe void UpdateConnectivityStatus (bool p0)
        {
            if (id_updateConnectivityStatus_Z == IntPtr.Zero)
                id_updateConnectivityStatus_Z = JNIEnv.GetMethodID (class_ref, "updateConnectivityStatus", "(Z)V");
            JNIEnv.CallVoidMethod (Handle, id_updateConnectivityStatus_Z, new JValue (p0));
        }

        /// <summary>
        /// Resolved once, when the type initializes. Validate uses it to check each incoming handle
        /// before any instance is built.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/ServiceManager");
    }
}

namespace Com.Google.Android.Gms.Common.Util
{
    /// <summary>
    /// The Java annotation is represented as an abstract class. The bound type itself is never
    /// constructed directly; Java instances come through VisibleForTestingInvoker.
    /// </summary>
    [Register ("com/google/android/gms/common/util/VisibleForTesting", DoNotGenerateAcw=true)]
    public abstract class VisibleForTesting : Java.Lang.Object, Java.Lang.Annotation.IAnnotation {
        /// <summary>
        /// Cached class reference, filled on the first read of class_ref, the same way as in
        /// ExceptionReporter.
        /// </summary>
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/google/android/gms/common/util/VisibleForTesting", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (VisibleForTesting); }
        }

        /// <summary>
        /// The only constructor. It attaches an existing Java object, so instances exist only for
        /// annotations that already live on the Java side.
        /// </summary>
        protected VisibleForTesting (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached delegate that lets Java reach a managed override of annotationType.
        /// </summary>
        static Delegate cb_annotationType;
        #pragma warning disable 0169
        static Delegate GetAnnotationTypeHandler ()
        {
            if (cb_annotationType == null)
                cb_annotationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
            return cb_annotationType;
        }

        /// <summary>
        /// Wraps the handle without taking ownership, calls the managed AnnotationType, and returns
        /// the resulting Class as a local JNI handle.
        /// </summary>
        static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Google.Android.Gms.Common.Util.VisibleForTesting __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Common.Util.VisibleForTesting> (native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Abstract in managed code. Concrete behavior comes from VisibleForTestingInvoker or from
        /// a managed subclass.
        /// </summary>
        [Register ("annotationType", "()Ljava/lang/Class;", "GetAnnotationTypeHandler")]
        public abstract global::Java.Lang.Class AnnotationType ();

    }

    /// <summary>
    /// Concrete wrapper used when a Java annotation object has to be presented as
    /// VisibleForTesting.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/gms/common/util/VisibleForTesting", DoNotGenerateAcw=true)]
    internal class VisibleForTestingInvoker : VisibleForTesting {

        public VisibleForTestingInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Only ThresholdType is overridden. ThresholdClass stays the annotation class inherited
        /// from VisibleForTesting.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (VisibleForTestingInvoker); }
        }

        /// <summary>
        /// Static cache shared by every invoker, because every lookup goes through the same
        /// annotation class_ref.
        /// </summary>
        static IntPtr id_annotationType;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.common.util']/annotation[@name='VisibleForTesting']/method[@name='annotationType' and count(parameter)=0]"
        [Register ("annotationType", "()Ljava/lang/Class;", "GetAnnotationTypeHandler")]
        public override unsafe global::Java.Lang.Class AnnotationType ()
        {
            // A virtual call is always made, since this invoker has no managed override to bypass.
            // The returned local reference is handed to the Class wrapper through
            // TransferLocalRef.
            if (id_annotationType == IntPtr.Zero)
                id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
        }
    }
}
