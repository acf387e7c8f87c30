/*
 * Wraps the Java NotificationHub class over JNI, so managed code can build a hub from a hub name,
 * a connection string and an Android context. It can then read and write the connection string and
 * hub path, and add or remove native and template registrations. Each member looks up its JNI
 * method ID once into a static field, turns managed arguments into Java local references, calls
 * the Java method, converts the result back and deletes the references it made. The static n_
 * callbacks, named through the handler delegates in the Register attributes, carry calls the other
 * way, from Java into managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace WindowsAzure.Messaging {
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHub", DoNotGenerateAcw=true)]
	public partial class NotificationHub : global::Java.Lang.Object {
		/// <summary>
		/// JNI class reference shared by every instance; it starts as zero and is filled on the
		/// first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass receives the cache field by ref, so the class is looked up once and
				// later reads return the stored handle.
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/NotificationHub", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where dispatch changes: when the runtime type
		/// equals ThresholdType, members call Java virtually, and otherwise they call the
		/// ThresholdClass implementation non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NotificationHub); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the JNI reference it is given.
		/// </summary>
		protected NotificationHub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the three-argument Java constructor, used only when the object being built
		/// is exactly NotificationHub.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V", "")]
		public unsafe NotificationHub (string notificationHubName, string connectionString, global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists, so a second Java object must
			// not be created and bound.
			if (Handle != IntPtr.Zero)
				return;

			// Both construction paths pass these two Java strings, so they are made before the
			// branch, and each path deletes them after the constructor runs.
			IntPtr native_notificationHubName = JNIEnv.NewString (notificationHubName);
			IntPtr native_connectionString = JNIEnv.NewString (connectionString);
			// A managed subclass needs a Java instance of its own registered Java type, so
			// creation goes by the runtime type and the signature string instead of the cached ID
			// of this class.
			if (GetType () != typeof (NotificationHub)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V", new JValue[] { new JValue (native_notificationHubName), new JValue (native_connectionString), new JValue (context) }),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance allocates the Java object and FinishCreateInstance then runs
				// its constructor with the same arguments, with the handle already bound to this
				// wrapper between the two steps.
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V", new JValue (native_notificationHubName), new JValue (native_connectionString), new JValue (context));
				// The strings were needed only for the constructor; freeing them keeps the
				// thread's JNI local reference table from filling up.
				JNIEnv.DeleteLocalRef (native_notificationHubName);
				JNIEnv.DeleteLocalRef (native_connectionString);
				return;
			}
			// The first exact-type construction pays for GetMethodID, and every later one reuses
			// the stored ID.
			if (id_ctor_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V");
			// TransferLocalRef gives the wrapper ownership of the local reference returned by
			// StartCreateInstance.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_, new JValue (native_notificationHubName), new JValue (native_connectionString), new JValue (context)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_, new JValue (native_notificationHubName), new JValue (native_connectionString), new JValue (context));
			JNIEnv.DeleteLocalRef (native_notificationHubName);
			JNIEnv.DeleteLocalRef (native_connectionString);
		}

		static Delegate cb_getConnectionString;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name in the third Register argument on the
		/// ConnectionString getter and uses the delegate when a managed subclass overrides that
		/// getter.
		/// </summary>
		static Delegate GetGetConnectionStringHandler ()
		{
			if (cb_getConnectionString == null)
				cb_getConnectionString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConnectionString);
			return cb_getConnectionString;
		}

		/// <summary>
		/// Java still owns native__this, so the wrapper is found with DoNotTransfer; the possibly
		/// overridden ConnectionString is then returned to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetConnectionString (IntPtr jnienv, IntPtr native__this)
		{
			NotificationHub __this = global::Java.Lang.Object.GetObject<NotificationHub> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ConnectionString);
		}
#pragma warning restore 0169

		static Delegate cb_setConnectionString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetConnectionString_Ljava_lang_String_Handler ()
		{
			if (cb_setConnectionString_Ljava_lang_String_ == null)
				cb_setConnectionString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConnectionString_Ljava_lang_String_);
			return cb_setConnectionString_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java argument is read without taking ownership of it and assigned through the
		/// virtual property, so a managed override sees the value.
		/// </summary>
		static void n_SetConnectionString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			NotificationHub __this = global::Java.Lang.Object.GetObject<NotificationHub> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ConnectionString = p0;
		}
#pragma warning restore 0169
		/// <summary>
		/// Method IDs of the getter and setter, each filled on the first use of its accessor.
		/// </summary>
		static IntPtr id_getConnectionString;
		static IntPtr id_setConnectionString_Ljava_lang_String_;
		public unsafe virtual string ConnectionString  {
			[Register ("getConnectionString", "()Ljava/lang/String;", "GetGetConnectionStringHandler")]
			get {
				if (id_getConnectionString == IntPtr.Zero)
					id_getConnectionString = JNIEnv.GetMethodID (class_ref, "getConnectionString", "()Ljava/lang/String;");
				// A subclass calls the Java NotificationHub code non-virtually, so a managed
				// override that calls base does not come back through its own Java override into
				// itself.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getConnectionString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getConnectionString), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setConnectionString", "(Ljava/lang/String;)V", "GetSetConnectionString_Ljava_lang_String_Handler")]
			set {
				if (id_setConnectionString_Ljava_lang_String_ == IntPtr.Zero)
					id_setConnectionString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setConnectionString", "(Ljava/lang/String;)V");
				// The value becomes a Java local reference that both dispatch paths use and that
				// is deleted once the call returns.
				IntPtr native_value = JNIEnv.NewString (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setConnectionString_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setConnectionString_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_getNotificationHubPath;
#pragma warning disable 0169
		static Delegate GetGetNotificationHubPathHandler ()
		{
			if (cb_getNotificationHubPath == null)
				cb_getNotificationHubPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotificationHubPath);
			return cb_getNotificationHubPath;
		}

		/// <summary>
		/// Same callback scheme as ConnectionString, applied to the hub path getter.
		/// </summary>
		static IntPtr n_GetNotificationHubPath (IntPtr jnienv, IntPtr native__this)
		{
			NotificationHub __this = global::Java.Lang.Object.GetObject<NotificationHub> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.NotificationHubPath);
		}
#pragma warning restore 0169

		static Delegate cb_setNotificationHubPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNotificationHubPath_Ljava_lang_String_Handler ()
		{
			if (cb_setNotificationHubPath_Ljava_lang_String_ == null)
				cb_setNotificationHubPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNotificationHubPath_Ljava_lang_String_);
			return cb_setNotificationHubPath_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and assigns it through the virtual NotificationHubPath, so an
		/// override receives it.
		/// </summary>
		static void n_SetNotificationHubPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			NotificationHub __this = global::Java.Lang.Object.GetObject<NotificationHub> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.NotificationHubPath = p0;
		}
#pragma warning restore 0169
		static IntPtr id_getNotificationHubPath;
		static IntPtr id_setNotificationHubPath_Ljava_lang_String_;
		/// <summary>
		/// Same lazy ID caching, threshold dispatch and local reference cleanup as
		/// ConnectionString.
		/// </summary>
		public unsafe virtual string NotificationHubPath  {
			[Register ("getNotificationHubPath", "()Ljava/lang/String;", "GetGetNotificationHubPathHandler")]
			get {
				if (id_getNotificationHubPath == IntPtr.Zero)
					id_getNotificationHubPath = JNIEnv.GetMethodID (class_ref, "getNotificationHubPath", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getNotificationHubPath), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getNotificationHubPath), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setNotificationHubPath", "(Ljava/lang/String;)V", "GetSetNotificationHubPath_Ljava_lang_String_Handler")]
			set {
				if (id_setNotificationHubPath_Ljava_lang_String_ == IntPtr.Zero)
					id_setNotificationHubPath_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNotificationHubPath", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setNotificationHubPath_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setNotificationHubPath_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_register_Ljava_lang_String_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRegister_Ljava_lang_String_arrayLjava_lang_String_Handler ()
		{
			if (cb_register_Ljava_lang_String_arrayLjava_lang_String_ == null)
				cb_register_Ljava_lang_String_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Register_Ljava_lang_String_arrayLjava_lang_String_);
			return cb_register_Ljava_lang_String_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and array into managed values and calls the virtual Register.
		/// The registration it returns goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Register_Ljava_lang_String_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			NotificationHub __this = global::Java.Lang.Object.GetObject<NotificationHub> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Register (p0, p1));
			// Changes an override made to the managed array are copied back into the Java array,
			// so the Java caller sees them; this is skipped when the managed array is null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169
		static IntPtr id_register_Ljava_lang_String_arrayLjava_lang_String_;
		/// <summary>
		/// The Java parameter is String[], and C# params lets callers pass tags one by one, so
		/// Register(id, "a", "b") sends a two-element Java array.
		/// </summary>
		[Register ("register", "(Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/NativeRegistration;", "GetRegister_Ljava_lang_String_arrayLjava_lang_String_Handler")]
		public unsafe virtual global::WindowsAzure.Messaging.NativeRegistration Register (string p0, params string[] p1)
		{
			if (id_register_Ljava_lang_String_arrayLjava_lang_String_ == IntPtr.Zero)
				id_register_Ljava_lang_String_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "register", "(Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/NativeRegistration;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The tags are copied into a new Java String[] whose local reference is freed below,
			// but only when p1 is not null.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			global::WindowsAzure.Messaging.NativeRegistration __ret;
			// The Java registration is wrapped with TransferLocalRef, so the returned wrapper owns
			// that local reference.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NativeRegistration> (JNIEnv.CallObjectMethod  (Handle, id_register_Ljava_lang_String_arrayLjava_lang_String_, new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NativeRegistration> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_register_Ljava_lang_String_arrayLjava_lang_String_, new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			if (p1 != null) {
				// Java may have changed the array elements, so they are copied back into the
				// caller's array before the Java array is released.
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRegisterTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_Handler ()
		{
			if (cb_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ == null)
				cb_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_);
			return cb_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Same callback flow as Register, with three strings and a tag array; only the array is
		/// copied back to Java after the managed call.
		/// </summary>
		static IntPtr n_RegisterTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			NotificationHub __this = global::Java.Lang.Object.GetObject<NotificationHub> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string[] p3 = (string[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RegisterTemplate (p0, p1, p2, p3));
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0169
		static IntPtr id_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_;
		[Register ("registerTemplate", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/TemplateRegistration;", "GetRegisterTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_Handler")]
		public unsafe virtual global::WindowsAzure.Messaging.TemplateRegistration RegisterTemplate (string p0, string p1, string p2, params string[] p3)
		{
			if (id_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ == IntPtr.Zero)
				id_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "registerTemplate", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/TemplateRegistration;");
			// Three Java strings and one array are created here; the strings are always deleted
			// afterwards, and the array is deleted only if p3 is not null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			global::WindowsAzure.Messaging.TemplateRegistration __ret;
			// The TemplateRegistration wrapper owns the returned local reference.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.TemplateRegistration> (JNIEnv.CallObjectMethod  (Handle, id_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.TemplateRegistration> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_registerTemplate_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			if (p3 != null) {
				// The elements are copied back before release, as in Register.
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __ret;
		}

		static Delegate cb_unregister;
#pragma warning disable 0169
		static Delegate GetUnregisterHandler ()
		{
			if (cb_unregister == null)
				cb_unregister = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Unregister);
			return cb_unregister;
		}

		/// <summary>
		/// No arguments to convert, so the callback only finds the wrapper and calls the virtual
		/// Unregister.
		/// </summary>
		static void n_Unregister (IntPtr jnienv, IntPtr native__this)
		{
			NotificationHub __this = global::Java.Lang.Object.GetObject<NotificationHub> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unregister ();
		}
#pragma warning restore 0169
		static IntPtr id_unregister;
		[Register ("unregister", "()V", "GetUnregisterHandler")]
		public unsafe virtual void Unregister ()
		{
			if (id_unregister == IntPtr.Zero)
				id_unregister = JNIEnv.GetMethodID (class_ref, "unregister", "()V");
			// With no arguments, there are no local references to free on either path.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_unregister);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_unregister);
		}

		static Delegate cb_unregisterAll_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUnregisterAll_Ljava_lang_String_Handler ()
		{
			if (cb_unregisterAll_Ljava_lang_String_ == null)
				cb_unregisterAll_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterAll_Ljava_lang_String_);
			return cb_unregisterAll_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the single Java string without owning it and passes it to the virtual
		/// UnregisterAll.
		/// </summary>
		static void n_UnregisterAll_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			NotificationHub __this = global::Java.Lang.Object.GetObject<NotificationHub> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterAll (p0);
		}
#pragma warning restore 0169
		static IntPtr id_unregisterAll_Ljava_lang_String_;
		[Register ("unregisterAll", "(Ljava/lang/String;)V", "GetUnregisterAll_Ljava_lang_String_Handler")]
		public unsafe virtual void UnregisterAll (string p0)
		{
			if (id_unregisterAll_Ljava_lang_String_ == IntPtr.Zero)
				id_unregisterAll_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "unregisterAll", "(Ljava/lang/String;)V");
			// The argument's local reference is freed after the call on both paths.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_unregisterAll_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_unregisterAll_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_unregisterTemplate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUnregisterTemplate_Ljava_lang_String_Handler ()
		{
			if (cb_unregisterTemplate_Ljava_lang_String_ == null)
				cb_unregisterTemplate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterTemplate_Ljava_lang_String_);
			return cb_unregisterTemplate_Ljava_lang_String_;
		}

		/// <summary>
		/// Same single-string callback flow as UnregisterAll.
		/// </summary>
		static void n_UnregisterTemplate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			NotificationHub __this = global::Java.Lang.Object.GetObject<NotificationHub> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterTemplate (p0);
		}
#pragma warning restore 0169
		static IntPtr id_unregisterTemplate_Ljava_lang_String_;
		[Register ("unregisterTemplate", "(Ljava/lang/String;)V", "GetUnregisterTemplate_Ljava_lang_String_Handler")]
		public unsafe virtual void UnregisterTemplate (string p0)
		{
			if (id_unregisterTemplate_Ljava_lang_String_ == IntPtr.Zero)
				id_unregisterTemplate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "unregisterTemplate", "(Ljava/lang/String;)V");
			// The argument is converted, used for the call and then deleted, as in UnregisterAll.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_unregisterTemplate_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_unregisterTemplate_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
