/*
 * Wraps a Java registration class so C# can read its template body, template name and payload node
 * name and call its two XML DOM hooks. Each member looks up its Java method ID once, caches it in
 * a static field, and calls through JNI. An exact TemplateRegistration calls Java virtually, while
 * a managed subclass calls the Java class's own code nonvirtually. For calls coming from Java, the
 * handler named in each Register attribute builds a delegate once, and the matching n_ method
 * turns JNI handles into managed objects before calling the managed member. RegistrationInvoker
 * gives a Java Registration object a concrete managed wrapper that always calls virtually.
 */
using System;
using Android.Runtime;

namespace WindowsAzure.Messaging {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/TemplateRegistration", DoNotGenerateAcw=true)]
	public class TemplateRegistration : Registration {
		/// <summary>
		/// Holds the class reference that FindClass fills on first use; declared new so it does not
		/// share the base type's cached Registration class.
		/// </summary>
		internal new static IntPtr java_class_handle; // See base type
		internal new static IntPtr class_ref {
			get {
				// FindClass only looks the class up while the ref field is still zero, so later
				// calls reuse the stored handle.
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/TemplateRegistration", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class that nonvirtual calls target; the members below compare
		/// ThresholdType with GetType() to choose how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TemplateRegistration); }
		}

		/// <summary>
		/// Stays zero until the first read of BodyTemplate, then holds the ID for every later read;
		/// each id_ field in this file follows the same rule.
		/// </summary>
		static IntPtr id_getBodyTemplate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']/method[@name='getBodyTemplate' and count(parameter)=0]"
		[Register ("getBodyTemplate", "()Ljava/lang/String;", "GetGetBodyTemplateHandler")]
		public virtual unsafe string BodyTemplate {
			get {
				if (id_getBodyTemplate == IntPtr.Zero)
					id_getBodyTemplate = JNIEnv.GetMethodID (class_ref, "getBodyTemplate", "()Ljava/lang/String;");
				// A managed subclass gets a nonvirtual call on the Java TemplateRegistration
				// class, so a subclass override that calls base reaches the Java code instead of
				// being dispatched back into itself.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBodyTemplate), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getBodyTemplate), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Overrides a protected base hook, so Java reaches a managed override of it through the
		/// handler named in the Register attribute.
		/// </summary>
		static IntPtr id_getSpecificPayloadNodeName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']/method[@name='getSpecificPayloadNodeName' and count(parameter)=0]"
		[Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
		protected override unsafe string SpecificPayloadNodeName {
			get {
				if (id_getSpecificPayloadNodeName == IntPtr.Zero)
					id_getSpecificPayloadNodeName = JNIEnv.GetMethodID (class_ref, "getSpecificPayloadNodeName", "()Ljava/lang/String;");
				// Same dispatch rule as BodyTemplate: virtual for an exact instance, nonvirtual
				// against ThresholdClass for a subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSpecificPayloadNodeName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getSpecificPayloadNodeName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTemplateName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']/method[@name='getTemplateName' and count(parameter)=0]"
		[Register ("getTemplateName", "()Ljava/lang/String;", "GetGetTemplateNameHandler")]
		public virtual unsafe string TemplateName {
			get {
				if (id_getTemplateName == IntPtr.Zero)
					id_getTemplateName = JNIEnv.GetMethodID (class_ref, "getTemplateName", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTemplateName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getTemplateName), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The field name carries the JNI parameter types, which keeps it apart from any other
		/// appendCustomPayload overload.
		/// </summary>
		static IntPtr id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']/method[@name='appendCustomPayload' and count(parameter)=2 and parameter[1][@type='org.w3c.dom.Document'] and parameter[2][@type='org.w3c.dom.Element']]"
		[Register ("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
		protected unsafe override void AppendCustomPayload (global::Org.W3c.Dom.IDocument p0, global::Org.W3c.Dom.IElement p1)
		{
			if (id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V");
			// Same dispatch rule as the getters; each DOM argument goes to Java as a JValue built
			// from its wrapper.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_loadCustomXmlData_Lorg_w3c_dom_Element_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']/method[@name='loadCustomXmlData' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Element']]"
		[Register ("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
		protected unsafe override void LoadCustomXmlData (global::Org.W3c.Dom.IElement p0)
		{
			if (id_loadCustomXmlData_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "loadCustomXmlData", "(Lorg/w3c/dom/Element;)V");
			// One Element argument, dispatched the same way as AppendCustomPayload.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_loadCustomXmlData_Lorg_w3c_dom_Element_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_loadCustomXmlData_Lorg_w3c_dom_Element_, new JValue (p0));
		}

		/// <summary>
		/// The delegate is kept in a static field so it is created only once and stays referenced
		/// while Java may call it.
		/// </summary>
		static Delegate cb_getBodyTemplate;
		/// <summary>
		/// Connector named in the Register attribute on BodyTemplate; it supplies the delegate that
		/// Java's getBodyTemplate is bound to when a managed subclass overrides the property.
		/// </summary>
		static Delegate GetGetBodyTemplateHandler ()
		{
			if (cb_getBodyTemplate == null)
				cb_getBodyTemplate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBodyTemplate);
			return cb_getBodyTemplate;
		}

		static IntPtr n_GetBodyTemplate (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the this reference belongs to the Java caller, so looking up its
			// wrapper must not take ownership of it.
			TemplateRegistration __this = global::Java.Lang.Object.GetObject<TemplateRegistration> (native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property so a subclass override supplies the value;
			// NewString makes a new Java string to return to the caller.
			return JNIEnv.NewString (__this.BodyTemplate);
		}

		static Delegate cb_getSpecificPayloadNodeName;
		static Delegate GetGetSpecificPayloadNodeNameHandler ()
		{
			if (cb_getSpecificPayloadNodeName == null)
				cb_getSpecificPayloadNodeName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSpecificPayloadNodeName);
			return cb_getSpecificPayloadNodeName;
		}

		static IntPtr n_GetSpecificPayloadNodeName (IntPtr jnienv, IntPtr native__this)
		{
			TemplateRegistration __this = global::Java.Lang.Object.GetObject<TemplateRegistration> (native__this, JniHandleOwnership.DoNotTransfer);
			// Same path as n_GetBodyTemplate, returning the protected SpecificPayloadNodeName
			// through any managed override.
			return JNIEnv.NewString (__this.SpecificPayloadNodeName);
		}

		static Delegate cb_getTemplateName;
		static Delegate GetGetTemplateNameHandler ()
		{
			if (cb_getTemplateName == null)
				cb_getTemplateName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTemplateName);
			return cb_getTemplateName;
		}

		static IntPtr n_GetTemplateName (IntPtr jnienv, IntPtr native__this)
		{
			TemplateRegistration __this = global::Java.Lang.Object.GetObject<TemplateRegistration> (native__this, JniHandleOwnership.DoNotTransfer);
			// Same path as n_GetBodyTemplate for TemplateName.
			return JNIEnv.NewString (__this.TemplateName);
		}

		static Delegate cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		static Delegate GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler ()
		{
			if (cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == null)
				cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_);
			return cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		}

		static void n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			TemplateRegistration __this = global::Java.Lang.Object.GetObject<TemplateRegistration> (native__this, JniHandleOwnership.DoNotTransfer);
			// Both DOM arguments are wrapped without taking ownership before the managed override
			// runs.
			global::Org.W3c.Dom.IDocument p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IElement p1 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a subclass override receives the call that came from
			// Java.
			__this.AppendCustomPayload (p0, p1);
		}

		static Delegate cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
		static Delegate GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler ()
		{
			if (cb_loadCustomXmlData_Lorg_w3c_dom_Element_ == null)
				cb_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadCustomXmlData_Lorg_w3c_dom_Element_);
			return cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
		}

		static void n_LoadCustomXmlData_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			TemplateRegistration __this = global::Java.Lang.Object.GetObject<TemplateRegistration> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IElement p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the single Element without taking ownership, then calls the managed override.
			__this.LoadCustomXmlData (p0);
		}
		/// <summary>
		/// Used to wrap an existing Java object; transfer says whether the wrapper takes over the
		/// reference passed in.
		/// </summary>
		protected TemplateRegistration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Concrete managed wrapper registered for the Java Registration class, so a Java object of
	/// that class can be wrapped and its protected members called.
	/// </summary>
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/Registration", DoNotGenerateAcw=true)]
	internal class RegistrationInvoker : Registration {
		public RegistrationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Returning this class keeps GetType() == ThresholdType true for direct
		/// RegistrationInvoker instances.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (RegistrationInvoker); }
		}

		static IntPtr id_getSpecificPayloadNodeName;
		[Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
		protected override unsafe string SpecificPayloadNodeName {
			get {
				// class_ref is not declared in this class, so the inherited member is used and the
				// ID is looked up on Registration; a virtual call with it still runs the Java
				// object's own override.
				if (id_getSpecificPayloadNodeName == IntPtr.Zero)
					id_getSpecificPayloadNodeName = JNIEnv.GetMethodID (class_ref, "getSpecificPayloadNodeName", "()Ljava/lang/String;");
				// No subclass check here: the call is always virtual, and GetString takes over the
				// returned local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSpecificPayloadNodeName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		[Register ("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void AppendCustomPayload (global::Org.W3c.Dom.IDocument p0, global::Org.W3c.Dom.IElement p1)
		{
			if (id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V");
			// Always a virtual call, so the Java object's own appendCustomPayload runs.
			JNIEnv.CallVoidMethod (Handle, id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_loadCustomXmlData_Lorg_w3c_dom_Element_;
		[Register ("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void LoadCustomXmlData (global::Org.W3c.Dom.IElement p0)
		{
			if (id_loadCustomXmlData_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "loadCustomXmlData", "(Lorg/w3c/dom/Element;)V");
			// Same virtual call pattern for the single Element argument.
			JNIEnv.CallVoidMethod (Handle, id_loadCustomXmlData_Lorg_w3c_dom_Element_, new JValue (p0));
		}
	}
}
