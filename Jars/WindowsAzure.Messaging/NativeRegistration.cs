/*
 * Lets .NET code call, and override, the Java class
 * com.microsoft.windowsazure.messaging.NativeRegistration. Calls from .NET look up a JNI method ID
 * once, keep it in a static field, and invoke the Java method on the wrapped Handle. Calls from
 * Java come in through the static n_ methods. They are reached via delegates that the
 * Get...Handler methods build on demand, as named in each Register attribute, and they forward to
 * the overridable managed member. Every member shares the class reference that class_ref resolves.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace WindowsAzure.Messaging {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NativeRegistration']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NativeRegistration", DoNotGenerateAcw=true)]
	public class NativeRegistration : global::WindowsAzure.Messaging.Registration {
		/// <summary>
		/// Starts empty and is filled by FindClass on first use; it is passed by ref so later reads
		/// reuse the handle already found.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Declared new to hide the base class's class_ref, so that method IDs here are looked up
		/// on this Java class and not on its parent.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/NativeRegistration", ref java_class_handle); 
			}
		}

		/// <summary>
		/// Together with ThresholdType, this lets each member choose between a virtual and a
		/// nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NativeRegistration); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over ownership
		/// of javaReference.
		/// </summary>
		protected NativeRegistration (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static Delegate cb_getSpecificPayloadNodeName;
		static IntPtr id_getSpecificPayloadNodeName;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Java-to-managed delegate once and caches it; the Register attribute on
		/// SpecificPayloadNodeName names this method as its handler.
		/// </summary>
		static Delegate GetGetSpecificPayloadNodeNameHandler ()
		{
			if (cb_getSpecificPayloadNodeName == null)
				cb_getSpecificPayloadNodeName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSpecificPayloadNodeName);
			return cb_getSpecificPayloadNodeName;
		}

		static IntPtr n_GetSpecificPayloadNodeName (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the Java caller, so the wrapper
			// does not release it.
			global::WindowsAzure.Messaging.NativeRegistration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NativeRegistration> (native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's result to Java as a newly created Java string.
			return JNIEnv.NewString (__this.SpecificPayloadNodeName);
		}
#pragma warning restore 0169

		protected override string SpecificPayloadNodeName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NativeRegistration']/method[@name='getSpecificPayloadNodeName' and count(parameter)=0]"
			[Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
			get {
				// The method ID is resolved only on the first call and reused after that.
				if (id_getSpecificPayloadNodeName == IntPtr.Zero)
					id_getSpecificPayloadNodeName = JNIEnv.GetMethodID (class_ref, "getSpecificPayloadNodeName", "()Ljava/lang/String;");
				// When the runtime type is exactly NativeRegistration, a virtual call is used. For
				// a managed subclass, the call is nonvirtual against ThresholdClass, so Java's own
				// implementation runs. A virtual call would instead dispatch back to the subclass
				// override, and a base call from that override would loop. TransferLocalRef lets
				// GetString free the returned local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSpecificPayloadNodeName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getSpecificPayloadNodeName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		static IntPtr id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
		static Delegate GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler ()
		{
			if (cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == null)
				cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_);
			return cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		}

		static void n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::WindowsAzure.Messaging.NativeRegistration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NativeRegistration> (native__this, JniHandleOwnership.DoNotTransfer);
			// Both DOM arguments are wrapped without taking ownership, because Java still holds
			// them during this call.
			global::Org.W3c.Dom.IDocument p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IElement p1 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AppendCustomPayload (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NativeRegistration']/method[@name='appendCustomPayload' and count(parameter)=2 and parameter[1][@type='org.w3c.dom.Document'] and parameter[2][@type='org.w3c.dom.Element']]"
		[Register ("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
		protected override void AppendCustomPayload (global::Org.W3c.Dom.IDocument p0, global::Org.W3c.Dom.IElement p1)
		{
			// Same on-demand method ID lookup as in SpecificPayloadNodeName, keyed on the full JNI
			// signature with a Document and an Element.
			if (id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V");
			// Each new JValue passes the wrapped DOM object's Java handle as a JNI argument. The
			// virtual or nonvirtual choice follows the same subclass rule as
			// SpecificPayloadNodeName.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_, new JValue (p0), new JValue (p1));
		}

		static Delegate cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
		static IntPtr id_loadCustomXmlData_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
		static Delegate GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler ()
		{
			if (cb_loadCustomXmlData_Lorg_w3c_dom_Element_ == null)
				cb_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadCustomXmlData_Lorg_w3c_dom_Element_);
			return cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
		}

		static void n_LoadCustomXmlData_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::WindowsAzure.Messaging.NativeRegistration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NativeRegistration> (native__this, JniHandleOwnership.DoNotTransfer);
			// The single Element argument is wrapped without ownership, then handed to the
			// overridable LoadCustomXmlData.
			global::Org.W3c.Dom.IElement p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IElement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadCustomXmlData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NativeRegistration']/method[@name='loadCustomXmlData' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Element']]"
		[Register ("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
		protected override void LoadCustomXmlData (global::Org.W3c.Dom.IElement p0)
		{
			// The ID is cached on the first call. Its signature takes one Element and returns
			// void, which is why CallVoidMethod is used below.
			if (id_loadCustomXmlData_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "loadCustomXmlData", "(Lorg/w3c/dom/Element;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_loadCustomXmlData_Lorg_w3c_dom_Element_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_loadCustomXmlData_Lorg_w3c_dom_Element_, new JValue (p0));
		}
	}
}
