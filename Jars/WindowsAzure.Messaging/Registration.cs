/*
 * Wraps a Java registration object so .NET code on Android can use it through JNI. Each managed
 * property or method looks up a Java method or field ID the first time it runs and caches it. It
 * then calls into Java on the instance's Handle, converting strings, lists and DOM nodes across
 * the boundary. Calls from Java come back through static n_ methods, whose delegates are built
 * lazily by the handler named in each Register attribute. These fetch the managed wrapper and
 * forward to the virtual or abstract member, so C# overrides are reached from Java. All cached
 * IDs, delegates and the class handle are static and shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Android.Runtime;
using Java.Util;

namespace WindowsAzure.Messaging
{
    /// <summary>
    /// Register binds this type to the Java class path. DoNotGenerateAcw = true means no Java
    /// callable wrapper is emitted for this type, because the Java class already exists and is only
    /// mirrored here.
    /// </summary>
    [global::Android.Runtime.Register("com/microsoft/windowsazure/messaging/Registration", DoNotGenerateAcw = true)]
    public abstract class Registration : global::Java.Lang.Object
    {
        /// <summary>
        /// Holds the Java class reference once class_ref has resolved it. It starts at IntPtr.Zero,
        /// and 'new' hides the base member of the same name.
        /// </summary>
        internal new static IntPtr java_class_handle;
        /// <summary>
        /// Passes java_class_handle by ref, so FindClass can store the handle on the first access
        /// and later accesses reuse it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/microsoft/windowsazure/messaging/Registration", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType together pick the dispatch mode in every call below.
        /// When the runtime type equals ThresholdType, the call is virtual. Otherwise it is
        /// nonvirtual against this class, so a C# override that calls base reaches the Java body
        /// instead of being dispatched back to itself.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in each member. A subclass instance makes the comparison false
        /// and takes the nonvirtual branch.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(Registration); }
        }

        /// <summary>
        /// Wraps an existing Java instance; transfer says whether this wrapper takes over
        /// javaReference. The class is abstract, so only subclasses reach this.
        /// </summary>
        protected Registration(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Delegate Java invokes for getExpirationTime when a managed subclass overrides
        /// ExpirationTime. It stays null until GetGetExpirationTimeHandler first runs.
        /// </summary>
        static Delegate cb_getExpirationTime;
#pragma warning disable 0169
        /// <summary>
        /// Named by string in the Register attribute on ExpirationTime, so nothing calls it
        /// directly in C#. It builds the wrapped delegate once and hands back the same instance
        /// afterwards, keeping one rooted delegate for native code.
        /// </summary>
        static Delegate GetGetExpirationTimeHandler()
        {
            if (cb_getExpirationTime == null)
                cb_getExpirationTime = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetExpirationTime);
            return cb_getExpirationTime;
        }

        /// <summary>
        /// Entry from Java. It looks up the managed wrapper for native__this with DoNotTransfer,
        /// since the caller still owns that reference. It then reads the virtual property and
        /// returns a new local reference for Java to consume.
        /// </summary>
        static IntPtr n_GetExpirationTime(IntPtr jnienv, IntPtr native__this)
        {
            Registration __this = global::Java.Lang.Object.GetObject<WindowsAzure.Messaging.Registration>(native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ExpirationTime);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getExpirationTime. It is IntPtr.Zero until the getter first runs and is
        /// then reused for every instance.
        /// </summary>
        static IntPtr id_getExpirationTime;
        public virtual global::Java.Util.Date ExpirationTime
        {
            [Register ("getExpirationTime", "()Ljava/util/Date;", "GetGetExpirationTimeHandler")]
            get {
                // Lazy lookup. Two threads may both perform it, but JNI returns the same ID for
                // the same class, name and signature, so either store is correct.
                if (id_getExpirationTime == IntPtr.Zero)
                    id_getExpirationTime = JNIEnv.GetMethodID(class_ref, "getExpirationTime", "()Ljava/util/Date;");
                // Example: on a plain Registration wrapper GetType() equals ThresholdType and the
                // virtual call runs. On a C# subclass the comparison fails and the nonvirtual call
                // runs. TransferLocalRef lets the Date wrapper take the returned local reference.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date>(JNIEnv.CallObjectMethod(Handle, id_getExpirationTime), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, id_getExpirationTime), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback delegate for getGCMRegistrationId, created on first use by the handler below.
        /// </summary>
        static Delegate cb_getGCMRegistrationId;
#pragma warning disable 0169
        static Delegate GetGetGCMRegistrationIdHandler()
        {
            if (cb_getGCMRegistrationId == null)
                cb_getGCMRegistrationId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetGCMRegistrationId);
            return cb_getGCMRegistrationId;
        }

        /// <summary>
        /// Converts the managed property value into a new Java string local reference that is
        /// returned to the Java caller.
        /// </summary>
        static IntPtr n_GetGCMRegistrationId(IntPtr jnienv, IntPtr native__this)
        {
            Registration __this = global::Java.Lang.Object.GetObject<WindowsAzure.Messaging.Registration>(native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.GCMRegistrationId);
        }
#pragma warning restore 0169

        static IntPtr id_getGCMRegistrationId;
        /// <summary>
        /// Reads the value through the Java getter, not the mGCMRegistrationId field. A Java
        /// subclass overriding the getter is therefore honoured on the virtual path.
        /// </summary>
        public virtual unsafe string GCMRegistrationId
        {
            [Register ("getGCMRegistrationId", "()Ljava/lang/String;", "GetGetGCMRegistrationIdHandler")]
            get {
                if (id_getGCMRegistrationId == IntPtr.Zero)
                    id_getGCMRegistrationId = JNIEnv.GetMethodID(class_ref, "getGCMRegistrationId", "()Ljava/lang/String;");
                // GetString with TransferLocalRef turns the returned Java string into a .NET
                // string and releases the local reference.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getGCMRegistrationId), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, id_getGCMRegistrationId), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback delegate for getNotificationHubPath, built once by
        /// GetGetNotificationHubPathHandler.
        /// </summary>
        static Delegate cb_getNotificationHubPath;
#pragma warning disable 0169
        static Delegate GetGetNotificationHubPathHandler()
        {
            if (cb_getNotificationHubPath == null)
                cb_getNotificationHubPath = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetNotificationHubPath);
            return cb_getNotificationHubPath;
        }

        /// <summary>
        /// Bridges a Java call into the managed NotificationHubPath getter, returning its value as
        /// a fresh Java string.
        /// </summary>
        static IntPtr n_GetNotificationHubPath(IntPtr jnienv, IntPtr native__this)
        {
            Registration __this = global::Java.Lang.Object.GetObject<WindowsAzure.Messaging.Registration>(native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.NotificationHubPath);
        }
#pragma warning restore 0169

        static IntPtr id_getNotificationHubPath;
        /// <summary>
        /// Same lookup-and-dispatch steps as the other getters, using id_getNotificationHubPath.
        /// </summary>
        public virtual unsafe string NotificationHubPath
        {
            [Register ("getNotificationHubPath", "()Ljava/lang/String;", "GetGetNotificationHubPathHandler")]
            get {
                if (id_getNotificationHubPath == IntPtr.Zero)
                    id_getNotificationHubPath = JNIEnv.GetMethodID(class_ref, "getNotificationHubPath", "()Ljava/lang/String;");
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getNotificationHubPath), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, id_getNotificationHubPath), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback delegate for getRegistrationId, created on the first handler call.
        /// </summary>
        static Delegate cb_getRegistrationId;
#pragma warning disable 0169
        static Delegate GetGetRegistrationIdHandler()
        {
            if (cb_getRegistrationId == null)
                cb_getRegistrationId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetRegistrationId);
            return cb_getRegistrationId;
        }

        /// <summary>
        /// Forwards a Java call to the managed RegistrationId property and marshals the string
        /// back.
        /// </summary>
        static IntPtr n_GetRegistrationId(IntPtr jnienv, IntPtr native__this)
        {
            Registration __this = global::Java.Lang.Object.GetObject<WindowsAzure.Messaging.Registration>(native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.RegistrationId);
        }
#pragma warning restore 0169

        static IntPtr id_getRegistrationId;
        /// <summary>
        /// Value comes from the Java getter, while MRegistrationId further down reads the raw
        /// field. The two can differ if a subclass overrides the getter.
        /// </summary>
        public virtual unsafe string RegistrationId
        {
            [Register ("getRegistrationId", "()Ljava/lang/String;", "GetGetRegistrationIdHandler")]
            get {
                if (id_getRegistrationId == IntPtr.Zero)
                    id_getRegistrationId = JNIEnv.GetMethodID(class_ref, "getRegistrationId", "()Ljava/lang/String;");
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getRegistrationId), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, id_getRegistrationId), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback delegate for the abstract getSpecificPayloadNodeName.
        /// </summary>
        static Delegate cb_getSpecificPayloadNodeName;
#pragma warning disable 0169
        static Delegate GetGetSpecificPayloadNodeNameHandler()
        {
            if (cb_getSpecificPayloadNodeName == null)
                cb_getSpecificPayloadNodeName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSpecificPayloadNodeName);
            return cb_getSpecificPayloadNodeName;
        }

        /// <summary>
        /// The only way Java obtains SpecificPayloadNodeName, because the property is abstract and
        /// has no Java call path from managed code.
        /// </summary>
        static IntPtr n_GetSpecificPayloadNodeName(IntPtr jnienv, IntPtr native__this)
        {
            Registration __this = global::Java.Lang.Object.GetObject<WindowsAzure.Messaging.Registration>(native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.SpecificPayloadNodeName);
        }
#pragma warning restore 0169

        /// <summary>
        /// Abstract, so every concrete subclass must supply it. No method ID is cached because this
        /// side never calls Java for it.
        /// </summary>
        protected abstract string SpecificPayloadNodeName {
            [Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
            get;
        }

        /// <summary>
        /// Callback delegate for getTags, built lazily by GetGetTagsHandler.
        /// </summary>
        static Delegate cb_getTags;
#pragma warning disable 0169
        static Delegate GetGetTagsHandler()
        {
            if (cb_getTags == null)
                cb_getTags = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTags);
            return cb_getTags;
        }

        /// <summary>
        /// Converts the managed Tags list into a Java list local reference with
        /// JavaList&lt;String&gt;.ToLocalJniHandle before returning it to Java.
        /// </summary>
        static IntPtr n_GetTags(IntPtr jnienv, IntPtr native__this)
        {
            Registration __this = global::Java.Lang.Object.GetObject<WindowsAzure.Messaging.Registration>(native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<String>.ToLocalJniHandle (__this.Tags);
        }
#pragma warning restore 0169

        static IntPtr id_getTags;
        /// <summary>
        /// Returns a JavaList&lt;String&gt; that wraps the Java list returned by getTags, rather
        /// than a separate managed list.
        /// </summary>
        public virtual System.Collections.Generic.IList<string> Tags
        {
            [Register ("getTags", "()Ljava/util/List;", "GetGetTagsHandler")]
            get {
                if (id_getTags == IntPtr.Zero)
                    id_getTags = JNIEnv.GetMethodID(class_ref, "getTags", "()Ljava/util/List;");
                // FromJniHandle with TransferLocalRef hands the returned local reference to the
                // new JavaList wrapper.
                if (GetType () == ThresholdType)
                    return JavaList<String>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getTags), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaList<String>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, id_getTags), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback delegate for getURI.
        /// </summary>
        static Delegate cb_getURI;
#pragma warning disable 0169
        static Delegate GetGetURIHandler()
        {
            if (cb_getURI == null)
                cb_getURI = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetURI);
            return cb_getURI;
        }

        /// <summary>
        /// Bridges a Java call to the managed URI getter and returns a new Java string.
        /// </summary>
        static IntPtr n_GetURI(IntPtr jnienv, IntPtr native__this)
        {
            Registration __this = global::Java.Lang.Object.GetObject<WindowsAzure.Messaging.Registration>(native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.URI);
        }
#pragma warning restore 0169

        static IntPtr id_getURI;
        /// <summary>
        /// Resolves getURI once, then dispatches virtually or nonvirtually by runtime type like the
        /// other getters.
        /// </summary>
        public virtual unsafe string URI
        {
            [Register ("getURI", "()Ljava/lang/String;", "GetGetURIHandler")]
            get {
                if (id_getURI == IntPtr.Zero)
                    id_getURI = JNIEnv.GetMethodID(class_ref, "getURI", "()Ljava/lang/String;");
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getURI), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, id_getURI), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback delegate for the abstract appendCustomPayload, taking a DOM document and
        /// element.
        /// </summary>
        static Delegate cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
        /// <summary>
        /// Casts the target to Action with four IntPtr arguments: the JNI env, this, the document
        /// and the element.
        /// </summary>
        static Delegate GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler()
        {
            if (cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == null)
                cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_);
            return cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
        }

        /// <summary>
        /// Wraps both DOM arguments without taking ownership, because Java still holds those
        /// references. It then calls the subclass's AppendCustomPayload.
        /// </summary>
        static void n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Registration __this = global::Java.Lang.Object.GetObject<WindowsAzure.Messaging.Registration>(native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.W3c.Dom.IDocument p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Org.W3c.Dom.IElement p1 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.AppendCustomPayload(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Abstract with no managed-to-Java body: calls arrive only from Java through the handler
        /// named here, and a subclass must implement it.
        /// </summary>
        [Register ("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
        protected abstract void AppendCustomPayload(global::Org.W3c.Dom.IDocument p0, global::Org.W3c.Dom.IElement p1);

        /// <summary>
        /// Callback delegate for appendNodeWithValue, which takes a document, an element and two
        /// strings.
        /// </summary>
        static Delegate cb_appendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetAppendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_appendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_appendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_AppendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_);
            return cb_appendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Unmarshals four arguments from Java before forwarding to the virtual
        /// AppendNodeWithValue, so a C# override receives managed types.
        /// </summary>
        static void n_AppendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            Registration __this = global::Java.Lang.Object.GetObject<WindowsAzure.Messaging.Registration>(native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.W3c.Dom.IDocument p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Org.W3c.Dom.IElement p1 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Both strings use DoNotTransfer because their local references belong to the Java
            // caller and must not be released here.
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            string p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
            __this.AppendNodeWithValue(p0, p1, p2, p3);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for appendNodeWithValue, resolved on the first managed call.
        /// </summary>
        static IntPtr id_appendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_;
        [Register ("appendNodeWithValue", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;Ljava/lang/String;Ljava/lang/String;)V", "GetAppendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_Handler")]
        protected virtual unsafe void AppendNodeWithValue(global::Org.W3c.Dom.IDocument p0, global::Org.W3c.Dom.IElement p1, string p2, string p3)
        {
            if (id_appendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_appendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "appendNodeWithValue", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;Ljava/lang/String;Ljava/lang/String;)V");
            // The string arguments need Java string references for the call. The DOM objects are
            // passed directly, since JValue takes their existing handles.
            IntPtr native_p2 = JNIEnv.NewString(p2);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_appendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, id_appendNodeWithValue_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
            // Releases the two string local references created above once the Java call returns.
            JNIEnv.DeleteLocalRef(native_p2);
            JNIEnv.DeleteLocalRef(native_p3);
        }

        /// <summary>
        /// Callback delegate for appendTagsNode.
        /// </summary>
        static Delegate cb_appendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
        static Delegate GetAppendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler()
        {
            if (cb_appendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == null)
                cb_appendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_AppendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_);
            return cb_appendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
        }

        /// <summary>
        /// Lets Java reach a C# override of AppendTagsNode, passing the wrapped document and
        /// element.
        /// </summary>
        static void n_AppendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Registration __this = global::Java.Lang.Object.GetObject<WindowsAzure.Messaging.Registration>(native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.W3c.Dom.IDocument p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Org.W3c.Dom.IElement p1 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.AppendTagsNode(p0, p1);
        }
#pragma warning restore 0169

        static IntPtr id_appendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
        /// <summary>
        /// Calls Java's appendTagsNode. Only managed wrappers are passed, so no local references
        /// are created or freed here.
        /// </summary>
        [Register ("appendTagsNode", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
        protected virtual unsafe void AppendTagsNode(global::Org.W3c.Dom.IDocument p0, global::Org.W3c.Dom.IElement p1)
        {
            if (id_appendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == IntPtr.Zero)
                id_appendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID(class_ref, "appendTagsNode", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V");
            // A subclass that calls base.AppendTagsNode lands on the nonvirtual branch and reaches
            // the Java implementation.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_appendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_, new JValue (p0), new JValue (p1));
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, id_appendTagsNode_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_, new JValue (p0), new JValue (p1));
        }

        /// <summary>
        /// Static method ID for getNodeValue, resolved with GetStaticMethodID rather than
        /// GetMethodID.
        /// </summary>
        static IntPtr id_getNodeValue_Lorg_w3c_dom_Element_Ljava_lang_String_;
        /// <summary>
        /// The empty connector string means no callback handler exists, since a static method
        /// cannot be overridden from managed code.
        /// </summary>
        [Register ("getNodeValue", "(Lorg/w3c/dom/Element;Ljava/lang/String;)Ljava/lang/String;", "")]
        protected static unsafe string GetNodeValue(global::Org.W3c.Dom.IElement p0, string p1)
        {
            // Being static, this uses class_ref instead of Handle and never compares GetType(), so
            // it has no dispatch choice.
            if (id_getNodeValue_Lorg_w3c_dom_Element_Ljava_lang_String_ == IntPtr.Zero)
                id_getNodeValue_Lorg_w3c_dom_Element_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "getNodeValue", "(Lorg/w3c/dom/Element;Ljava/lang/String;)Ljava/lang/String;");
            IntPtr native_p1 = JNIEnv.NewString(p1);
            // The result's local reference is consumed by GetString. The argument string is
            // released on the next line, after the call completes.
            string __ret = JNIEnv.GetString(JNIEnv.CallStaticObjectMethod(class_ref, id_getNodeValue_Lorg_w3c_dom_Element_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef(native_p1);
            return __ret;
        }

        /// <summary>
        /// Callback delegate for the abstract loadCustomXmlData.
        /// </summary>
        static Delegate cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
        static Delegate GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler()
        {
            if (cb_loadCustomXmlData_Lorg_w3c_dom_Element_ == null)
                cb_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_LoadCustomXmlData_Lorg_w3c_dom_Element_);
            return cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
        }

        /// <summary>
        /// Wraps the incoming DOM element without ownership and forwards it to the subclass's
        /// LoadCustomXmlData.
        /// </summary>
        static void n_LoadCustomXmlData_Lorg_w3c_dom_Element_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Registration __this = global::Java.Lang.Object.GetObject<WindowsAzure.Messaging.Registration>(native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.W3c.Dom.IElement p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.LoadCustomXmlData(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Abstract: each concrete subclass supplies it, and Java invokes it through the handler
        /// above.
        /// </summary>
        [Register ("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
        protected abstract void LoadCustomXmlData(global::Org.W3c.Dom.IElement p0);

        /// <summary>
        /// Reads and writes the Java field mETag directly on every access, bypassing any Java
        /// getter or setter. Only the field ID is cached, never the value.
        /// </summary>
        [Register ("mETag")]
        protected string METag {
            get {
                if (mETag_jfieldId == IntPtr.Zero)
                    mETag_jfieldId = JNIEnv.GetFieldID(class_ref, "mETag", "Ljava/lang/String;");
                // GetObjectField returns a local reference, which GetString consumes through
                // TransferLocalRef.
                IntPtr __ret = JNIEnv.GetObjectField(Handle, mETag_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (mETag_jfieldId == IntPtr.Zero)
                    mETag_jfieldId = JNIEnv.GetFieldID(class_ref, "mETag", "Ljava/lang/String;");
                // Creates a Java string for the value and stores it in the field. The field keeps
                // its own reference, so the local one can be deleted right after.
                IntPtr native_value = JNIEnv.NewString (value);
                JNIEnv.SetField(Handle, mETag_jfieldId, native_value);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
        /// <summary>
        /// Field ID cache shared by both METag accessors; whichever accessor runs first fills it.
        /// </summary>
        static IntPtr mETag_jfieldId;

        /// <summary>
        /// The raw mExpirationTime field, typed as a Java String. It is separate from
        /// ExpirationTime, which calls the getter and returns a Date.
        /// </summary>
        [Register ("mExpirationTime")]
        protected string MExpirationTime {
            get {
                if (mExpirationTime_jfieldId == IntPtr.Zero)
                    mExpirationTime_jfieldId = JNIEnv.GetFieldID(class_ref, "mExpirationTime", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, mExpirationTime_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (mExpirationTime_jfieldId == IntPtr.Zero)
                    mExpirationTime_jfieldId = JNIEnv.GetFieldID(class_ref, "mExpirationTime", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString (value);
                JNIEnv.SetField(Handle, mExpirationTime_jfieldId, native_value);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
        static IntPtr mExpirationTime_jfieldId;

        /// <summary>
        /// Direct access to the Java field mGCMRegistrationId, independent of the GCMRegistrationId
        /// getter.
        /// </summary>
        [Register ("mGCMRegistrationId")]
        protected string MGCMRegistrationId {
            get {
                if (mGCMRegistrationId_jfieldId == IntPtr.Zero)
                    mGCMRegistrationId_jfieldId = JNIEnv.GetFieldID(class_ref, "mGCMRegistrationId", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, mGCMRegistrationId_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (mGCMRegistrationId_jfieldId == IntPtr.Zero)
                    mGCMRegistrationId_jfieldId = JNIEnv.GetFieldID(class_ref, "mGCMRegistrationId", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString (value);
                JNIEnv.SetField(Handle, mGCMRegistrationId_jfieldId, native_value);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
        static IntPtr mGCMRegistrationId_jfieldId;

        /// <summary>
        /// Direct access to the mName field. It has no getter wrapper in this class, so this
        /// property is the only managed route to it.
        /// </summary>
        [Register ("mName")]
        protected string MName {
            get {
                if (mName_jfieldId == IntPtr.Zero)
                    mName_jfieldId = JNIEnv.GetFieldID(class_ref, "mName", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, mName_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (mName_jfieldId == IntPtr.Zero)
                    mName_jfieldId = JNIEnv.GetFieldID(class_ref, "mName", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString (value);
                JNIEnv.SetField(Handle, mName_jfieldId, native_value);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
        static IntPtr mName_jfieldId;

        /// <summary>
        /// Field-level access to mNotificationHubPath. Writes land in Java memory immediately and
        /// are visible to the Java getter.
        /// </summary>
        [Register ("mNotificationHubPath")]
        protected string MNotificationHubPath {
            get {
                if (mNotificationHubPath_jfieldId == IntPtr.Zero)
                    mNotificationHubPath_jfieldId = JNIEnv.GetFieldID(class_ref, "mNotificationHubPath", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, mNotificationHubPath_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (mNotificationHubPath_jfieldId == IntPtr.Zero)
                    mNotificationHubPath_jfieldId = JNIEnv.GetFieldID(class_ref, "mNotificationHubPath", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString (value);
                JNIEnv.SetField(Handle, mNotificationHubPath_jfieldId, native_value);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
        static IntPtr mNotificationHubPath_jfieldId;

        /// <summary>
        /// Raw field behind mRegistrationId, read and written with the same lazy field-ID pattern.
        /// </summary>
        [Register ("mRegistrationId")]
        protected string MRegistrationId {
            get {
                if (mRegistrationId_jfieldId == IntPtr.Zero)
                    mRegistrationId_jfieldId = JNIEnv.GetFieldID(class_ref, "mRegistrationId", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, mRegistrationId_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (mRegistrationId_jfieldId == IntPtr.Zero)
                    mRegistrationId_jfieldId = JNIEnv.GetFieldID(class_ref, "mRegistrationId", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString (value);
                JNIEnv.SetField(Handle, mRegistrationId_jfieldId, native_value);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
        static IntPtr mRegistrationId_jfieldId;

        /// <summary>
        /// Exposes mTags as a non-generic IList wrapping the Java list. Unlike Tags, it reads the
        /// field directly instead of calling getTags.
        /// </summary>
        [Register ("mTags")]
        protected System.Collections.IList MTags {
            get {
                if (mTags_jfieldId == IntPtr.Zero)
                    mTags_jfieldId = JNIEnv.GetFieldID(class_ref, "mTags", "Ljava/util/List;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, mTags_jfieldId);
                return JavaList.FromJniHandle(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (mTags_jfieldId == IntPtr.Zero)
                    mTags_jfieldId = JNIEnv.GetFieldID(class_ref, "mTags", "Ljava/util/List;");
                // JavaList.ToLocalJniHandle turns the managed list into a Java list local
                // reference. The field keeps its own reference once SetField stores it.
                IntPtr native_value = JavaList.ToLocalJniHandle (value);
                JNIEnv.SetField(Handle, mTags_jfieldId, native_value);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
        static IntPtr mTags_jfieldId;

        /// <summary>
        /// Direct access to the mURI field, separate from the URI getter.
        /// </summary>
        [Register ("mURI")]
        protected string MURI {
            get {
                if (mURI_jfieldId == IntPtr.Zero)
                    mURI_jfieldId = JNIEnv.GetFieldID(class_ref, "mURI", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, mURI_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (mURI_jfieldId == IntPtr.Zero)
                    mURI_jfieldId = JNIEnv.GetFieldID(class_ref, "mURI", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString (value);
                JNIEnv.SetField(Handle, mURI_jfieldId, native_value);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
        static IntPtr mURI_jfieldId;

        /// <summary>
        /// Direct access to mUpdated, a Java String field. It has no getter wrapper in this class.
        /// </summary>
        [Register ("mUpdated")]
        protected string MUpdated {
            get {
                if (mUpdated_jfieldId == IntPtr.Zero)
                    mUpdated_jfieldId = JNIEnv.GetFieldID(class_ref, "mUpdated", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, mUpdated_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (mUpdated_jfieldId == IntPtr.Zero)
                    mUpdated_jfieldId = JNIEnv.GetFieldID(class_ref, "mUpdated", "Ljava/lang/String;");
                // Same store sequence as the other setters: create a local Java string, assign the
                // field, then delete the local reference.
                IntPtr native_value = JNIEnv.NewString (value);
                JNIEnv.SetField(Handle, mUpdated_jfieldId, native_value);
                JNIEnv.DeleteLocalRef(native_value);
            }
        }
        /// <summary>
        /// Field ID cache for mUpdated, zero until either accessor first runs.
        /// </summary>
        static IntPtr mUpdated_jfieldId;
    }
}
