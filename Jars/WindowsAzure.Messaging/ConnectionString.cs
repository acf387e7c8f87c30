/*
 * Maps Java class names from one package to .NET types for the Android runtime, and wraps a Java
 * class whose static methods each take a URI plus one or two strings and return a string.
 * RegisterPackages hands TypeManager the package prefix with a lookup delegate. That delegate
 * builds its "java:managed" table on first use and resolves matches through Type.GetType. The
 * wrapper class caches its JNI class handle and method IDs in static fields on first use. Each
 * call converts the managed strings to Java local references, invokes the static method, copies
 * the result back into a managed string, and then deletes the local references.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	
	internal class __TypeRegistrations {
		
		/// <summary>
		/// Null until the first lookup; each entry pairs a Java class name and a managed type name,
		/// separated by a colon.
		/// </summary>
		static string[] package_com_microsoft_windowsazure_messaging_mappings;
		
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
						"com/microsoft/windowsazure/messaging"
					},
					new System.Converter<string, System.Type> [] {
						new System.Converter<string, System.Type>(lookup_com_microsoft_windowsazure_messaging_package)});
		}
		
		/// <summary>
		/// Returns null when TypeManager has no mapping for javaType; Type.GetType also yields null
		/// if the mapped name cannot be resolved.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null)
				return null;
			return Type.GetType (type);
		}
		
		static Type lookup_com_microsoft_windowsazure_messaging_package (string klass)
		{
			// The table is filled on the first lookup and reused by every later call.
			if (package_com_microsoft_windowsazure_messaging_mappings == null) {
				package_com_microsoft_windowsazure_messaging_mappings = new string[]{
					"com/microsoft/windowsazure/messaging/ConnectionString:WindowsAzure.Messaging.ConnectionString",
					"com/microsoft/windowsazure/messaging/NativeRegistration:WindowsAzure.Messaging.NativeRegistration",
					"com/microsoft/windowsazure/messaging/NotificationHub:WindowsAzure.Messaging.NotificationHub",
					"com/microsoft/windowsazure/messaging/NotificationHubException:WindowsAzure.Messaging.NotificationHubException",
					"com/microsoft/windowsazure/messaging/NotificationHubResourceNotFoundException:WindowsAzure.Messaging.NotificationHubResourceNotFoundException",
					"com/microsoft/windowsazure/messaging/NotificationHubUnauthorizedException:WindowsAzure.Messaging.NotificationHubUnauthorizedException",
					"com/microsoft/windowsazure/messaging/Registration:WindowsAzure.Messaging.Registration",
					"com/microsoft/windowsazure/messaging/TemplateRegistration:WindowsAzure.Messaging.TemplateRegistration",
				};
			}
			return Lookup (package_com_microsoft_windowsazure_messaging_mappings, klass);
		}
	}
}


namespace WindowsAzure.Messaging {
	
	[global::Android.Runtime.RegisterAttribute ("com/microsoft/windowsazure/messaging/ConnectionString", DoNotGenerateAcw=true)]
	public class ConnectionString : global::Java.Lang.Object {
		
		/// <summary>
		/// Starts as zero; FindClass stores the class reference here through the ref argument on
		/// first access and reuses it afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/ConnectionString", ref java_class_handle);
			}
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (ConnectionString); }
		}
		
		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over the
		/// reference it is given.
		/// </summary>
		protected ConnectionString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe ConnectionString () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the object is already bound to a Java instance, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			
			// For a managed subclass, CreateInstance builds the Java instance from the subclass's
			// own type rather than from this fixed class reference.
			if (GetType () != typeof (ConnectionString)) {
				SetHandle (global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
				return;
			}
			
			// The constructor ID is looked up once and then kept for later instances.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the new local reference to this object, so it is not deleted
			// here.
			SetHandle (global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
		}
		
		static IntPtr id_createUsingSharedAccessSecret_Ljava_net_URI_Ljava_lang_String_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("createUsingSharedAccessSecret", "(Ljava/net/URI;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateUsingSharedAccessSecret (global::Java.Net.URI p0, string p1, string p2)
		{
			if (id_createUsingSharedAccessSecret_Ljava_net_URI_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_createUsingSharedAccessSecret_Ljava_net_URI_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createUsingSharedAccessSecret", "(Ljava/net/URI;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Both strings become Java local references that must outlive the call, which is why
			// they are deleted only after the result is read.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// TransferLocalRef lets GetString take ownership of the returned reference, so the
			// result needs no separate DeleteLocalRef.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_createUsingSharedAccessSecret_Ljava_net_URI_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}
		
		
		static IntPtr id_createUsingSharedAccessSecretWithFullAccess_Ljava_net_URI_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("createUsingSharedAccessSecretWithFullAccess", "(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateUsingSharedAccessSecretWithFullAccess (global::Java.Net.URI p0, string p1)
		{
			// The method ID is resolved on the first call and then cached in the static field.
			if (id_createUsingSharedAccessSecretWithFullAccess_Ljava_net_URI_Ljava_lang_String_ == IntPtr.Zero)
				id_createUsingSharedAccessSecretWithFullAccess_Ljava_net_URI_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createUsingSharedAccessSecretWithFullAccess", "(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_createUsingSharedAccessSecretWithFullAccess_Ljava_net_URI_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			// Only p1 was converted to a Java string, so it is the one reference freed here.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}
		
		
		static IntPtr id_createUsingSharedAccessSecretWithListenAccess_Ljava_net_URI_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("createUsingSharedAccessSecretWithListenAccess", "(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateUsingSharedAccessSecretWithListenAccess (global::Java.Net.URI p0, string p1)
		{
			if (id_createUsingSharedAccessSecretWithListenAccess_Ljava_net_URI_Ljava_lang_String_ == IntPtr.Zero)
				id_createUsingSharedAccessSecretWithListenAccess_Ljava_net_URI_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createUsingSharedAccessSecretWithListenAccess", "(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;");
			// Same pattern as the full-access variant: one Java string is created, passed to the
			// call, and then released.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_createUsingSharedAccessSecretWithListenAccess_Ljava_net_URI_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}
		
	}
}
