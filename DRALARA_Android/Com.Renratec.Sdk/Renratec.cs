/*
 * Exposes the static API of a Java class to C# through JNI, plus a wrapper for one of its nested
 * Java enums. Every member follows the same path: it resolves the Java class through class_ref,
 * looks up a method or field ID on first use, caches that ID in a static IntPtr, and then calls
 * through JNIEnv. C# strings are copied into Java strings for each call, and those local
 * references are deleted as soon as the call returns. Returned Java objects and strings are
 * wrapped or copied with ownership of their local reference handed over. The only state shared
 * across calls is the set of cached class handles and member IDs.
 */
using System;
using Android.Runtime;

namespace Com.Renratec.Sdk {
	/// <summary>
	/// The attribute ties this C# type to the Java class name used in every lookup below.
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced, because the Java class
	/// already exists in the app.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/renratec/sdk/Renratec", DoNotGenerateAcw=true)]
	public sealed class Renratec : global::Java.Lang.Object {
		/// <summary>
		/// Starts as zero. The ref parameter of FindClass fills it on first use, and afterwards it
		/// holds the class reference that every static call is made against.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each method and property reads this first, so the Java class is resolved by the first
		/// member call rather than when the C# type loads. If the class is absent at run time, that
		/// first call is where the failure shows.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The ref overload does the lookup only while java_class_handle is zero and
				// returns the stored handle afterwards. Repeated accesses therefore cost a single
				// class lookup.
				return JNIEnv.FindClass ("com/renratec/sdk/Renratec", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base class which Java class this wrapper stands for. It
		/// returns the same cached handle the static members use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass by giving the managed type that corresponds to that Java
		/// class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Renratec); }
		}

		/// <summary>
		/// javaReference is an existing JNI reference. transfer tells the base class whether to
		/// take over that reference or copy it, and that choice decides who has to release it.
		/// </summary>
		internal Renratec (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Per-method ID caches. Each one starts at zero and is set by its accessor's first call. A
		/// name encodes the Java method name and its parameter descriptor, so overloads and
		/// getter/setter pairs get separate slots; for example, id_setAutoCacheAds_Z is the slot
		/// for the (Z)V setter.
		/// </summary>
		static IntPtr id_getAutoCacheAds;
		static IntPtr id_setAutoCacheAds_Z;
		static IntPtr id_getCustomId;
		static IntPtr id_setCustomId_Ljava_lang_String_;
		static IntPtr id_getHostActivity;
		static IntPtr id_getImpressionsUseActivities;
		static IntPtr id_setImpressionsUseActivities_Z;
		static IntPtr id_isAnyViewVisible;
		static IntPtr id_getLoggingLevel;
		static IntPtr id_setLoggingLevel_Lcom_renratec_sdk_Libraries_CBLogging_Level_;
		static IntPtr id_getValidContext;
		/// <summary>
		/// The getter and setter map to two distinct Java methods, so each has its own cached ID
		/// and its own lookup. Every read calls into Java, and no value is kept on the C# side.
		/// </summary>
		public static bool AutoCacheAds {
			// The descriptor "()Z" means the method takes no arguments and returns a Java boolean.
			[Register ("getAutoCacheAds", "()Z", "GetGetAutoCacheAdsHandler")]
			get {
				// A zero ID means the method has not been looked up yet. The check has no lock, so
				// two threads may both run the lookup, and both store the same ID for the same
				// class and descriptor.
				if (id_getAutoCacheAds == IntPtr.Zero)
					id_getAutoCacheAds = JNIEnv.GetStaticMethodID (class_ref, "getAutoCacheAds", "()Z");
				// The JNI boolean comes back as a C# bool with no further conversion.
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_getAutoCacheAds);
			}
			[Register ("setAutoCacheAds", "(Z)V", "GetSetAutoCacheAds_ZHandler")]
			set {
				if (id_setAutoCacheAds_Z == IntPtr.Zero)
					id_setAutoCacheAds_Z = JNIEnv.GetStaticMethodID (class_ref, "setAutoCacheAds", "(Z)V");
				// new JValue(value) packs the bool as the single jvalue that the (Z)V descriptor
				// expects. A primitive needs no reference, so there is nothing to delete
				// afterwards.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setAutoCacheAds_Z, new JValue (value));
			}
		}

		/// <summary>
		/// A string property, so both directions convert between a C# string and a
		/// java.lang.String.
		/// </summary>
		public static string CustomId {
			[Register ("getCustomId", "()Ljava/lang/String;", "GetGetCustomIdHandler")]
			get {
				if (id_getCustomId == IntPtr.Zero)
					id_getCustomId = JNIEnv.GetStaticMethodID (class_ref, "getCustomId", "()Ljava/lang/String;");
				// GetString copies the returned Java string into a C# string. TransferLocalRef
				// makes it release the local reference the call produced, so repeated reads do not
				// pile up references.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCustomId), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCustomId", "(Ljava/lang/String;)V", "GetSetCustomId_Ljava_lang_String_Handler")]
			set {
				if (id_setCustomId_Ljava_lang_String_ == IntPtr.Zero)
					id_setCustomId_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setCustomId", "(Ljava/lang/String;)V");
				// NewString creates a Java string and returns a local reference to it. That
				// reference has to stay valid until the Java call below returns.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCustomId_Ljava_lang_String_, new JValue (native_value));
				// Deleting the reference right after the call keeps the JNI local reference table
				// from filling when the setter runs many times before control goes back to Java.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The class is sealed, so this protected static property and the other protected members
		/// can be reached only from inside this class and its nested type.
		/// </summary>
		protected static global::Android.App.Activity HostActivity {
			[Register ("getHostActivity", "()Landroid/app/Activity;", "GetGetHostActivityHandler")]
			get {
				if (id_getHostActivity == IntPtr.Zero)
					id_getHostActivity = JNIEnv.GetStaticMethodID (class_ref, "getHostActivity", "()Landroid/app/Activity;");
				// GetObject<Activity> wraps the returned Java reference as an Activity and takes
				// over its local reference through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getHostActivity), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same getter/setter pattern as AutoCacheAds, with its own pair of cached IDs.
		/// </summary>
		public static bool ImpressionsUseActivities {
			[Register ("getImpressionsUseActivities", "()Z", "GetGetImpressionsUseActivitiesHandler")]
			get {
				if (id_getImpressionsUseActivities == IntPtr.Zero)
					id_getImpressionsUseActivities = JNIEnv.GetStaticMethodID (class_ref, "getImpressionsUseActivities", "()Z");
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_getImpressionsUseActivities);
			}
			[Register ("setImpressionsUseActivities", "(Z)V", "GetSetImpressionsUseActivities_ZHandler")]
			set {
				if (id_setImpressionsUseActivities_Z == IntPtr.Zero)
					id_setImpressionsUseActivities_Z = JNIEnv.GetStaticMethodID (class_ref, "setImpressionsUseActivities", "(Z)V");
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setImpressionsUseActivities_Z, new JValue (value));
			}
		}

		/// <summary>
		/// Read-only. Each read asks Java again, so the result reflects the state at the moment of
		/// the call.
		/// </summary>
		public static bool IsAnyViewVisible {
			[Register ("isAnyViewVisible", "()Z", "GetIsAnyViewVisibleHandler")]
			get {
				if (id_isAnyViewVisible == IntPtr.Zero)
					id_isAnyViewVisible = JNIEnv.GetStaticMethodID (class_ref, "isAnyViewVisible", "()Z");
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_isAnyViewVisible);
			}
		}

		/// <summary>
		/// The "$" in the descriptor marks Level as a class nested in CBLogging on the Java side.
		/// The C# type mirrors that nesting.
		/// </summary>
		public static global::Com.Renratec.Sdk.Libraries.CBLogging.Level LoggingLevel {
			[Register ("getLoggingLevel", "()Lcom/renratec/sdk/Libraries/CBLogging$Level;", "GetGetLoggingLevelHandler")]
			get {
				if (id_getLoggingLevel == IntPtr.Zero)
					id_getLoggingLevel = JNIEnv.GetStaticMethodID (class_ref, "getLoggingLevel", "()Lcom/renratec/sdk/Libraries/CBLogging$Level;");
				// The returned enum value arrives as a local reference. GetObject turns it into
				// the C# Level wrapper and takes ownership of that reference.
				return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Libraries.CBLogging.Level> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLoggingLevel), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLoggingLevel", "(Lcom/renratec/sdk/Libraries/CBLogging$Level;)V", "GetSetLoggingLevel_Lcom_renratec_sdk_Libraries_CBLogging_Level_Handler")]
			set {
				if (id_setLoggingLevel_Lcom_renratec_sdk_Libraries_CBLogging_Level_ == IntPtr.Zero)
					id_setLoggingLevel_Lcom_renratec_sdk_Libraries_CBLogging_Level_ = JNIEnv.GetStaticMethodID (class_ref, "setLoggingLevel", "(Lcom/renratec/sdk/Libraries/CBLogging$Level;)V");
				// Building a JValue from a Java object passes its existing JNI handle. No new
				// reference is made, so unlike the string setter there is nothing to delete.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setLoggingLevel_Lcom_renratec_sdk_Libraries_CBLogging_Level_, new JValue (value));
			}
		}

		/// <summary>
		/// Same wrapping as HostActivity, except the declared result type is Context.
		/// </summary>
		protected static global::Android.Content.Context ValidContext {
			[Register ("getValidContext", "()Landroid/content/Context;", "GetGetValidContextHandler")]
			get {
				if (id_getValidContext == IntPtr.Zero)
					id_getValidContext = JNIEnv.GetStaticMethodID (class_ref, "getValidContext", "()Landroid/content/Context;");
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getValidContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Four Java overloads named "a" share one name and differ only by descriptor. Each has its
		/// own cache field, and C# overload resolution picks which one runs based on the argument
		/// type.
		/// </summary>
		static IntPtr id_a;
		[Register ("a", "()V", "")]
		protected static unsafe void A ()
		{
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetStaticMethodID (class_ref, "a", "()V");
			// With no arguments, the call passes only the class reference and the method ID.
			JNIEnv.CallStaticVoidMethod (class_ref, id_a);
		}

		static IntPtr id_a_Landroid_app_Activity_;
		[Register ("a", "(Landroid/app/Activity;)V", "")]
		protected static unsafe void A (global::Android.App.Activity p0)
		{
			if (id_a_Landroid_app_Activity_ == IntPtr.Zero)
				id_a_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Landroid/app/Activity;)V");
			// The Activity goes in as its own JNI handle. No temporary reference is created, so
			// nothing needs deleting.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_a_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_a_Lcom_renratec_sdk_CBImpressionActivity_;
		[Register ("a", "(Lcom/renratec/sdk/CBImpressionActivity;)V", "")]
		protected static unsafe void A (global::Com.Renratec.Sdk.CBImpressionActivity p0)
		{
			if (id_a_Lcom_renratec_sdk_CBImpressionActivity_ == IntPtr.Zero)
				id_a_Lcom_renratec_sdk_CBImpressionActivity_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Lcom/renratec/sdk/CBImpressionActivity;)V");
			// Same pattern as the Activity overload. The descriptor names the Java class, and the
			// C# parameter is its wrapper type.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_a_Lcom_renratec_sdk_CBImpressionActivity_, new JValue (p0));
		}

		static IntPtr id_a_Ljava_lang_Runnable_;
		[Register ("a", "(Ljava/lang/Runnable;)V", "")]
		protected static unsafe void A (global::Java.Lang.IRunnable p0)
		{
			if (id_a_Ljava_lang_Runnable_ == IntPtr.Zero)
				id_a_Ljava_lang_Runnable_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Ljava/lang/Runnable;)V");
			// The IRunnable argument is passed by its JNI handle, so the object has to be backed
			// by a Java object for the call to have anything to pass.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_a_Ljava_lang_Runnable_, new JValue (p0));
		}

		/// <summary>
		/// Two Java overloads named "b" follow, the no-argument one and the Activity one, each
		/// cached separately.
		/// </summary>
		static IntPtr id_b;
		[Register ("b", "()V", "")]
		protected static unsafe void B ()
		{
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetStaticMethodID (class_ref, "b", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_b);
		}

		static IntPtr id_b_Landroid_app_Activity_;
		[Register ("b", "(Landroid/app/Activity;)V", "")]
		protected static unsafe void B (global::Android.App.Activity p0)
		{
			if (id_b_Landroid_app_Activity_ == IntPtr.Zero)
				id_b_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "b", "(Landroid/app/Activity;)V");
			// The Activity handle is passed as-is, as in the A overload that takes an Activity.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_b_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_c;
		[Register ("c", "()V", "")]
		protected static unsafe void C ()
		{
			if (id_c == IntPtr.Zero)
				id_c = JNIEnv.GetStaticMethodID (class_ref, "c", "()V");
			// Same no-argument static void call pattern as A().
			JNIEnv.CallStaticVoidMethod (class_ref, id_c);
		}

		static IntPtr id_cacheInterstitial_Ljava_lang_String_;
		[Register ("cacheInterstitial", "(Ljava/lang/String;)V", "")]
		public static unsafe void CacheInterstitial (string p0)
		{
			if (id_cacheInterstitial_Ljava_lang_String_ == IntPtr.Zero)
				id_cacheInterstitial_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "cacheInterstitial", "(Ljava/lang/String;)V");
			// The string argument is converted the same way as in the CustomId setter, and the
			// temporary Java string is freed after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_cacheInterstitial_Ljava_lang_String_, new JValue (native_p0));
			// Freed only after the call returns, because Java reads the string during the call.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_cacheMoreApps_Ljava_lang_String_;
		[Register ("cacheMoreApps", "(Ljava/lang/String;)V", "")]
		public static unsafe void CacheMoreApps (string p0)
		{
			if (id_cacheMoreApps_Ljava_lang_String_ == IntPtr.Zero)
				id_cacheMoreApps_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "cacheMoreApps", "(Ljava/lang/String;)V");
			// Identical conversion and release sequence to CacheInterstitial. Only the Java method
			// differs.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_cacheMoreApps_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_cacheRewardedVideo_Ljava_lang_String_;
		[Register ("cacheRewardedVideo", "(Ljava/lang/String;)V", "")]
		public static unsafe void CacheRewardedVideo (string p0)
		{
			if (id_cacheRewardedVideo_Ljava_lang_String_ == IntPtr.Zero)
				id_cacheRewardedVideo_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "cacheRewardedVideo", "(Ljava/lang/String;)V");
			// Same temporary Java string lifecycle as the other cache calls.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_cacheRewardedVideo_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_clearCache;
		[Register ("clearCache", "()V", "")]
		public static unsafe void ClearCache ()
		{
			if (id_clearCache == IntPtr.Zero)
				id_clearCache = JNIEnv.GetStaticMethodID (class_ref, "clearCache", "()V");
			// No arguments and no return value, so there is nothing to convert or release.
			JNIEnv.CallStaticVoidMethod (class_ref, id_clearCache);
		}

		static IntPtr id_closeImpression;
		[Register ("closeImpression", "()V", "")]
		public static unsafe void CloseImpression ()
		{
			if (id_closeImpression == IntPtr.Zero)
				id_closeImpression = JNIEnv.GetStaticMethodID (class_ref, "closeImpression", "()V");
			// Same no-argument void pattern as ClearCache.
			JNIEnv.CallStaticVoidMethod (class_ref, id_closeImpression);
		}

		static IntPtr id_createSurfaceView_Landroid_app_Activity_;
		[Register ("createSurfaceView", "(Landroid/app/Activity;)V", "")]
		public static unsafe void CreateSurfaceView (global::Android.App.Activity p0)
		{
			if (id_createSurfaceView_Landroid_app_Activity_ == IntPtr.Zero)
				id_createSurfaceView_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "createSurfaceView", "(Landroid/app/Activity;)V");
			// Passes the caller's Activity handle straight through to Java.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_createSurfaceView_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_d;
		[Register ("d", "()Z", "")]
		protected static unsafe bool D ()
		{
			if (id_d == IntPtr.Zero)
				id_d = JNIEnv.GetStaticMethodID (class_ref, "d", "()Z");
			// The Java boolean result is returned unchanged.
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_d);
		}

		static IntPtr id_didPassAgeGate_Z;
		[Register ("didPassAgeGate", "(Z)V", "")]
		public static unsafe void DidPassAgeGate (bool p0)
		{
			// The lookup uses descriptor "(Z)V", so the single bool below is the only argument.
			if (id_didPassAgeGate_Z == IntPtr.Zero)
				id_didPassAgeGate_Z = JNIEnv.GetStaticMethodID (class_ref, "didPassAgeGate", "(Z)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_didPassAgeGate_Z, new JValue (p0));
		}

		static IntPtr id_e;
		[Register ("e", "()Z", "")]
		protected static unsafe bool E ()
		{
			if (id_e == IntPtr.Zero)
				id_e = JNIEnv.GetStaticMethodID (class_ref, "e", "()Z");
			// Same shape as D: no arguments and a boolean result.
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_e);
		}

		static IntPtr id_f;
		[Register ("f", "()Landroid/app/Activity;", "")]
		protected static unsafe global::Android.App.Activity F ()
		{
			if (id_f == IntPtr.Zero)
				id_f = JNIEnv.GetStaticMethodID (class_ref, "f", "()Landroid/app/Activity;");
			// The returned Activity reference is wrapped with its local reference transferred, as
			// in HostActivity.
			return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (JNIEnv.CallStaticObjectMethod  (class_ref, id_f), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_g;
		[Register ("g", "()V", "")]
		protected static unsafe void G ()
		{
			if (id_g == IntPtr.Zero)
				id_g = JNIEnv.GetStaticMethodID (class_ref, "g", "()V");
			// Same no-argument void call as A(), B() and C().
			JNIEnv.CallStaticVoidMethod (class_ref, id_g);
		}

		static IntPtr id_hasInterstitial_Ljava_lang_String_;
		[Register ("hasInterstitial", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool HasInterstitial (string p0)
		{
			if (id_hasInterstitial_Ljava_lang_String_ == IntPtr.Zero)
				id_hasInterstitial_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "hasInterstitial", "(Ljava/lang/String;)Z");
			// The location string becomes a temporary Java string, exactly as in the cache calls.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The result is stored before the reference is deleted. The string must outlive the
			// call, yet the value still has to be returned after the cleanup line.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_hasInterstitial_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			// Returns what Java reported. The C# side adds no check of its own.
			return __ret;
		}

		static IntPtr id_hasMoreApps_Ljava_lang_String_;
		[Register ("hasMoreApps", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool HasMoreApps (string p0)
		{
			if (id_hasMoreApps_Ljava_lang_String_ == IntPtr.Zero)
				id_hasMoreApps_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "hasMoreApps", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Same save-then-release order as HasInterstitial.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_hasMoreApps_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_hasRewardedVideo_Ljava_lang_String_;
		[Register ("hasRewardedVideo", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool HasRewardedVideo (string p0)
		{
			if (id_hasRewardedVideo_Ljava_lang_String_ == IntPtr.Zero)
				id_hasRewardedVideo_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "hasRewardedVideo", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Same save-then-release order as HasInterstitial, applied to the rewarded-video
			// query.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_hasRewardedVideo_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_onBackPressed;
		[Register ("onBackPressed", "()Z", "")]
		public static unsafe bool OnBackPressed ()
		{
			if (id_onBackPressed == IntPtr.Zero)
				id_onBackPressed = JNIEnv.GetStaticMethodID (class_ref, "onBackPressed", "()Z");
			// Java's boolean answer is passed back to the caller unchanged.
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_onBackPressed);
		}

		/// <summary>
		/// The lifecycle forwarders that follow each pass one Activity to the Java method of the
		/// same name. Nothing on the C# side checks that they are called in lifecycle order.
		/// </summary>
		static IntPtr id_onCreate_Landroid_app_Activity_;
		[Register ("onCreate", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnCreate (global::Android.App.Activity p0)
		{
			if (id_onCreate_Landroid_app_Activity_ == IntPtr.Zero)
				id_onCreate_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onCreate", "(Landroid/app/Activity;)V");
			// The Activity handle is passed without creating or releasing any reference.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onCreate_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_onDestroy_Landroid_app_Activity_;
		[Register ("onDestroy", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnDestroy (global::Android.App.Activity p0)
		{
			if (id_onDestroy_Landroid_app_Activity_ == IntPtr.Zero)
				id_onDestroy_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onDestroy", "(Landroid/app/Activity;)V");
			// Same forwarding pattern as OnCreate.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onDestroy_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_onPause_Landroid_app_Activity_;
		[Register ("onPause", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnPause (global::Android.App.Activity p0)
		{
			if (id_onPause_Landroid_app_Activity_ == IntPtr.Zero)
				id_onPause_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onPause", "(Landroid/app/Activity;)V");
			// Same forwarding pattern as OnCreate.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onPause_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_onResume_Landroid_app_Activity_;
		[Register ("onResume", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnResume (global::Android.App.Activity p0)
		{
			if (id_onResume_Landroid_app_Activity_ == IntPtr.Zero)
				id_onResume_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onResume", "(Landroid/app/Activity;)V");
			// Same forwarding pattern as OnCreate.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onResume_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_onStart_Landroid_app_Activity_;
		[Register ("onStart", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnStart (global::Android.App.Activity p0)
		{
			if (id_onStart_Landroid_app_Activity_ == IntPtr.Zero)
				id_onStart_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onStart", "(Landroid/app/Activity;)V");
			// Same forwarding pattern as OnCreate.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onStart_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_onStop_Landroid_app_Activity_;
		[Register ("onStop", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnStop (global::Android.App.Activity p0)
		{
			if (id_onStop_Landroid_app_Activity_ == IntPtr.Zero)
				id_onStop_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onStop", "(Landroid/app/Activity;)V");
			// Same forwarding pattern as OnCreate.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onStop_Landroid_app_Activity_, new JValue (p0));
		}

		/// <summary>
		/// The delegate object is handed to Java by its handle, so the Java side can call back into
		/// whatever object it refers to.
		/// </summary>
		static IntPtr id_setDelegate_Lcom_renratec_sdk_RenratecDelegate_;
		[Register ("setDelegate", "(Lcom/renratec/sdk/RenratecDelegate;)V", "")]
		public static unsafe void SetDelegate (global::Com.Renratec.Sdk.RenratecDelegate p0)
		{
			if (id_setDelegate_Lcom_renratec_sdk_RenratecDelegate_ == IntPtr.Zero)
				id_setDelegate_Lcom_renratec_sdk_RenratecDelegate_ = JNIEnv.GetStaticMethodID (class_ref, "setDelegate", "(Lcom/renratec/sdk/RenratecDelegate;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setDelegate_Lcom_renratec_sdk_RenratecDelegate_, new JValue (p0));
		}

		/// <summary>
		/// Takes a constant of the nested enum below. The descriptor spells it Renratec$CBFramework
		/// because it is an inner Java class.
		/// </summary>
		static IntPtr id_setFramework_Lcom_renratec_sdk_Renratec_CBFramework_;
		[Register ("setFramework", "(Lcom/renratec/sdk/Renratec$CBFramework;)V", "")]
		public static unsafe void SetFramework (global::Com.Renratec.Sdk.Renratec.CBFramework p0)
		{
			if (id_setFramework_Lcom_renratec_sdk_Renratec_CBFramework_ == IntPtr.Zero)
				id_setFramework_Lcom_renratec_sdk_Renratec_CBFramework_ = JNIEnv.GetStaticMethodID (class_ref, "setFramework", "(Lcom/renratec/sdk/Renratec$CBFramework;)V");
			// The enum constant goes in as its JNI handle, like any other Java object argument.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setFramework_Lcom_renratec_sdk_Renratec_CBFramework_, new JValue (p0));
		}

		/// <summary>
		/// This setter and the three after it each pass one bool through a (Z)V method, the same
		/// way the AutoCacheAds setter does.
		/// </summary>
		static IntPtr id_setShouldDisplayLoadingViewForMoreApps_Z;
		[Register ("setShouldDisplayLoadingViewForMoreApps", "(Z)V", "")]
		public static unsafe void SetShouldDisplayLoadingViewForMoreApps (bool p0)
		{
			if (id_setShouldDisplayLoadingViewForMoreApps_Z == IntPtr.Zero)
				id_setShouldDisplayLoadingViewForMoreApps_Z = JNIEnv.GetStaticMethodID (class_ref, "setShouldDisplayLoadingViewForMoreApps", "(Z)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setShouldDisplayLoadingViewForMoreApps_Z, new JValue (p0));
		}

		static IntPtr id_setShouldPauseClickForConfirmation_Z;
		[Register ("setShouldPauseClickForConfirmation", "(Z)V", "")]
		public static unsafe void SetShouldPauseClickForConfirmation (bool p0)
		{
			if (id_setShouldPauseClickForConfirmation_Z == IntPtr.Zero)
				id_setShouldPauseClickForConfirmation_Z = JNIEnv.GetStaticMethodID (class_ref, "setShouldPauseClickForConfirmation", "(Z)V");
			// The bool is packed as a single jvalue.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setShouldPauseClickForConfirmation_Z, new JValue (p0));
		}

		static IntPtr id_setShouldPrefetchVideoContent_Z;
		[Register ("setShouldPrefetchVideoContent", "(Z)V", "")]
		public static unsafe void SetShouldPrefetchVideoContent (bool p0)
		{
			if (id_setShouldPrefetchVideoContent_Z == IntPtr.Zero)
				id_setShouldPrefetchVideoContent_Z = JNIEnv.GetStaticMethodID (class_ref, "setShouldPrefetchVideoContent", "(Z)V");
			// The bool is packed as a single jvalue.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setShouldPrefetchVideoContent_Z, new JValue (p0));
		}

		static IntPtr id_setShouldRequestInterstitialsInFirstSession_Z;
		[Register ("setShouldRequestInterstitialsInFirstSession", "(Z)V", "")]
		public static unsafe void SetShouldRequestInterstitialsInFirstSession (bool p0)
		{
			if (id_setShouldRequestInterstitialsInFirstSession_Z == IntPtr.Zero)
				id_setShouldRequestInterstitialsInFirstSession_Z = JNIEnv.GetStaticMethodID (class_ref, "setShouldRequestInterstitialsInFirstSession", "(Z)V");
			// The bool is packed as a single jvalue.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setShouldRequestInterstitialsInFirstSession_Z, new JValue (p0));
		}

		static IntPtr id_showInterstitial_Ljava_lang_String_;
		[Register ("showInterstitial", "(Ljava/lang/String;)V", "")]
		public static unsafe void ShowInterstitial (string p0)
		{
			if (id_showInterstitial_Ljava_lang_String_ == IntPtr.Zero)
				id_showInterstitial_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "showInterstitial", "(Ljava/lang/String;)V");
			// The location string is converted to a Java string for the call and released
			// afterwards, as in the cache and has calls.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showInterstitial_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_showMoreApps_Ljava_lang_String_;
		[Register ("showMoreApps", "(Ljava/lang/String;)V", "")]
		public static unsafe void ShowMoreApps (string p0)
		{
			if (id_showMoreApps_Ljava_lang_String_ == IntPtr.Zero)
				id_showMoreApps_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "showMoreApps", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Same convert, call, release sequence as ShowInterstitial.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showMoreApps_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_showRewardedVideo_Ljava_lang_String_;
		[Register ("showRewardedVideo", "(Ljava/lang/String;)V", "")]
		public static unsafe void ShowRewardedVideo (string p0)
		{
			if (id_showRewardedVideo_Ljava_lang_String_ == IntPtr.Zero)
				id_showRewardedVideo_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "showRewardedVideo", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Same convert, call, release sequence as ShowInterstitial.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showRewardedVideo_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// The only call here with three arguments: an Activity followed by two strings.
		/// </summary>
		static IntPtr id_startWithAppId_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_;
		[Register ("startWithAppId", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void StartWithAppId (global::Android.App.Activity p0, string p1, string p2)
		{
			if (id_startWithAppId_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_startWithAppId_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "startWithAppId", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V");
			// Both strings are converted before the call, so both Java references exist at the
			// same time while Java reads them.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The JValue arguments must stay in descriptor order: the Activity handle first, then
			// the two string references.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_startWithAppId_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			// Both temporary string references are released once the call has returned. The
			// Activity needs no release because no new reference was made for it.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Wraps the nested Java enum. It has its own class handle, separate from the outer
		/// class's.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/renratec/sdk/Renratec$CBFramework", DoNotGenerateAcw=true)]
		public sealed class CBFramework : global::Java.Lang.Enum {
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Looks up the nested class by its "$" name and caches the handle in this
					// type's own field, not in the outer one.
					return JNIEnv.FindClass ("com/renratec/sdk/Renratec$CBFramework", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CBFramework); }
			}

			/// <summary>
			/// Used by the runtime when it wraps a constant returned from Java, such as from
			/// GetObject or GetArray below.
			/// </summary>
			internal CBFramework (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Caches for static field IDs. They work like the method ID caches but are filled
			/// through GetStaticFieldID.
			/// </summary>
			static IntPtr CBFrameworkAir_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("CBFrameworkAir")]
			public static global::Com.Renratec.Sdk.Renratec.CBFramework CBFrameworkAir {
				get  {
					// The field descriptor gives the field's declared type, which here is the enum
					// type itself.
					if (CBFrameworkAir_jfieldId == IntPtr.Zero)
						CBFrameworkAir_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkAir", "Lcom/renratec/sdk/Renratec$CBFramework;");
					// GetStaticObjectField returns a local reference to the constant. Each read
					// goes back to Java instead of keeping a wrapper on the C# side.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CBFrameworkAir_jfieldId);
					// TransferLocalRef hands the new local reference to the wrapper, so the getter
					// leaves none behind.
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Renratec.CBFramework> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CBFrameworkAir_jfieldId == IntPtr.Zero)
						CBFrameworkAir_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkAir", "Lcom/renratec/sdk/Renratec$CBFramework;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CBFrameworkAir_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);	
				}
			}

			static IntPtr CBFrameworkCocoonJS_jfieldId;

			/// <summary>
			/// Every later constant repeats the same read pattern, differing only in the field name
			/// and its cache slot.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("CBFrameworkCocoonJS")]
			public static global::Com.Renratec.Sdk.Renratec.CBFramework CBFrameworkCocoonJS {
				get  {
					if (CBFrameworkCocoonJS_jfieldId == IntPtr.Zero)
						CBFrameworkCocoonJS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkCocoonJS", "Lcom/renratec/sdk/Renratec$CBFramework;");
					// The field read and ownership transfer are the same as for the first
					// constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CBFrameworkCocoonJS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Renratec.CBFramework> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CBFrameworkCocoonJS_jfieldId == IntPtr.Zero)
						CBFrameworkCocoonJS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkCocoonJS", "Lcom/renratec/sdk/Renratec$CBFramework;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CBFrameworkCocoonJS_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);	
				}
			}

			static IntPtr CBFrameworkCocos2dx_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("CBFrameworkCocos2dx")]
			public static global::Com.Renratec.Sdk.Renratec.CBFramework CBFrameworkCocos2dx {
				get  {
					if (CBFrameworkCocos2dx_jfieldId == IntPtr.Zero)
						CBFrameworkCocos2dx_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkCocos2dx", "Lcom/renratec/sdk/Renratec$CBFramework;");
					// The field read and ownership transfer are the same as for the first
					// constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CBFrameworkCocos2dx_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Renratec.CBFramework> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CBFrameworkCocos2dx_jfieldId == IntPtr.Zero)
						CBFrameworkCocos2dx_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkCocos2dx", "Lcom/renratec/sdk/Renratec$CBFramework;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CBFrameworkCocos2dx_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);	
				}
			}

			static IntPtr CBFrameworkCordova_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("CBFrameworkCordova")]
			public static global::Com.Renratec.Sdk.Renratec.CBFramework CBFrameworkCordova {
				get  {
					if (CBFrameworkCordova_jfieldId == IntPtr.Zero)
						CBFrameworkCordova_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkCordova", "Lcom/renratec/sdk/Renratec$CBFramework;");
					// The field read and ownership transfer are the same as for the first
					// constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CBFrameworkCordova_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Renratec.CBFramework> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CBFrameworkCordova_jfieldId == IntPtr.Zero)
						CBFrameworkCordova_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkCordova", "Lcom/renratec/sdk/Renratec$CBFramework;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CBFrameworkCordova_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);	
				}
			}

			static IntPtr CBFrameworkCorona_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("CBFrameworkCorona")]
			public static global::Com.Renratec.Sdk.Renratec.CBFramework CBFrameworkCorona {
				get  {
					if (CBFrameworkCorona_jfieldId == IntPtr.Zero)
						CBFrameworkCorona_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkCorona", "Lcom/renratec/sdk/Renratec$CBFramework;");
					// The field read and ownership transfer are the same as for the first
					// constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CBFrameworkCorona_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Renratec.CBFramework> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CBFrameworkCorona_jfieldId == IntPtr.Zero)
						CBFrameworkCorona_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkCorona", "Lcom/renratec/sdk/Renratec$CBFramework;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CBFrameworkCorona_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);	
				}
			}

			static IntPtr CBFrameworkFyber_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("CBFrameworkFyber")]
			public static global::Com.Renratec.Sdk.Renratec.CBFramework CBFrameworkFyber {
				get  {
					if (CBFrameworkFyber_jfieldId == IntPtr.Zero)
						CBFrameworkFyber_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkFyber", "Lcom/renratec/sdk/Renratec$CBFramework;");
					// The field read and ownership transfer are the same as for the first
					// constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CBFrameworkFyber_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Renratec.CBFramework> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CBFrameworkFyber_jfieldId == IntPtr.Zero)
						CBFrameworkFyber_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkFyber", "Lcom/renratec/sdk/Renratec$CBFramework;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CBFrameworkFyber_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);	
				}
			}

			static IntPtr CBFrameworkGameSalad_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("CBFrameworkGameSalad")]
			public static global::Com.Renratec.Sdk.Renratec.CBFramework CBFrameworkGameSalad {
				get  {
					if (CBFrameworkGameSalad_jfieldId == IntPtr.Zero)
						CBFrameworkGameSalad_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkGameSalad", "Lcom/renratec/sdk/Renratec$CBFramework;");
					// The field read and ownership transfer are the same as for the first
					// constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CBFrameworkGameSalad_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Renratec.CBFramework> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CBFrameworkGameSalad_jfieldId == IntPtr.Zero)
						CBFrameworkGameSalad_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkGameSalad", "Lcom/renratec/sdk/Renratec$CBFramework;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CBFrameworkGameSalad_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);	
				}
			}

			static IntPtr CBFrameworkMoPub_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("CBFrameworkMoPub")]
			public static global::Com.Renratec.Sdk.Renratec.CBFramework CBFrameworkMoPub {
				get  {
					if (CBFrameworkMoPub_jfieldId == IntPtr.Zero)
						CBFrameworkMoPub_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkMoPub", "Lcom/renratec/sdk/Renratec$CBFramework;");
					// The field read and ownership transfer are the same as for the first
					// constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CBFrameworkMoPub_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Renratec.CBFramework> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CBFrameworkMoPub_jfieldId == IntPtr.Zero)
						CBFrameworkMoPub_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkMoPub", "Lcom/renratec/sdk/Renratec$CBFramework;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CBFrameworkMoPub_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);	
				}
			}

			static IntPtr CBFrameworkPrime31Unreal_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("CBFrameworkPrime31Unreal")]
			public static global::Com.Renratec.Sdk.Renratec.CBFramework CBFrameworkPrime31Unreal {
				get  {
					if (CBFrameworkPrime31Unreal_jfieldId == IntPtr.Zero)
						CBFrameworkPrime31Unreal_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkPrime31Unreal", "Lcom/renratec/sdk/Renratec$CBFramework;");
					// The field read and ownership transfer are the same as for the first
					// constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CBFrameworkPrime31Unreal_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Renratec.CBFramework> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CBFrameworkPrime31Unreal_jfieldId == IntPtr.Zero)
						CBFrameworkPrime31Unreal_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkPrime31Unreal", "Lcom/renratec/sdk/Renratec$CBFramework;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CBFrameworkPrime31Unreal_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);	
				}
			}

			static IntPtr CBFrameworkUnity_jfieldId;

			[global::Android.Runtime.RegisterAttribute ("CBFrameworkUnity")]
			public static global::Com.Renratec.Sdk.Renratec.CBFramework CBFrameworkUnity {
				get  {
					if (CBFrameworkUnity_jfieldId == IntPtr.Zero)
						CBFrameworkUnity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkUnity", "Lcom/renratec/sdk/Renratec$CBFramework;");
					// The field read and ownership transfer are the same as for the first
					// constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CBFrameworkUnity_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Renratec.CBFramework> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CBFrameworkUnity_jfieldId == IntPtr.Zero)
						CBFrameworkUnity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CBFrameworkUnity", "Lcom/renratec/sdk/Renratec$CBFramework;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, CBFrameworkUnity_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);	
				}
			}
			/// <summary>
			/// Unlike the static calls above, this is an instance method, so it answers for the
			/// particular constant it is called on.
			/// </summary>
			static IntPtr id_doesWrapperUseCustomBackgroundingBehavior;
			[Register ("doesWrapperUseCustomBackgroundingBehavior", "()Z", "")]
			public unsafe bool DoesWrapperUseCustomBackgroundingBehavior ()
			{
				if (id_doesWrapperUseCustomBackgroundingBehavior == IntPtr.Zero)
					id_doesWrapperUseCustomBackgroundingBehavior = JNIEnv.GetMethodID (class_ref, "doesWrapperUseCustomBackgroundingBehavior", "()Z");
				// The call targets Handle, the Java object this wrapper holds, not the class
				// reference.
				return JNIEnv.CallBooleanMethod (Handle, id_doesWrapperUseCustomBackgroundingBehavior);
			}

			static IntPtr id_doesWrapperUseCustomShouldDisplayBehavior;
			[Register ("doesWrapperUseCustomShouldDisplayBehavior", "()Z", "")]
			public unsafe bool DoesWrapperUseCustomShouldDisplayBehavior ()
			{
				if (id_doesWrapperUseCustomShouldDisplayBehavior == IntPtr.Zero)
					id_doesWrapperUseCustomShouldDisplayBehavior = JNIEnv.GetMethodID (class_ref, "doesWrapperUseCustomShouldDisplayBehavior", "()Z");
				// Same instance dispatch on Handle as DoesWrapperUseCustomBackgroundingBehavior.
				return JNIEnv.CallBooleanMethod (Handle, id_doesWrapperUseCustomShouldDisplayBehavior);
			}

			static IntPtr id_valueOf_Ljava_lang_String_;


			/// <summary>
			/// This is Java's standard enum lookup by constant name. A name that matches no
			/// constant makes the Java method throw instead of returning a value.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Renratec$CBFramework;", "")]
			public static unsafe global::Com.Renratec.Sdk.Renratec.CBFramework ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/renratec/sdk/Renratec$CBFramework;");
				// The name is converted to a temporary Java string for the lookup.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The result is wrapped before the name string is deleted. That order keeps the
				// argument alive for the whole call and still returns the constant afterwards.
				global::Com.Renratec.Sdk.Renratec.CBFramework __ret = global::Java.Lang.Object.GetObject<global::Com.Renratec.Sdk.Renratec.CBFramework> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static IntPtr id_values;


			/// <summary>
			/// Returns the constants in the array that Java's values() builds.
			/// </summary>
			[Register ("values", "()[Lcom/renratec/sdk/Renratec$CBFramework;", "")]
			public static unsafe global::Com.Renratec.Sdk.Renratec.CBFramework[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/renratec/sdk/Renratec$CBFramework;");
				// GetArray copies the Java array into a C# array of wrappers, one per constant,
				// and TransferLocalRef releases the array's local reference.
				return (global::Com.Renratec.Sdk.Renratec.CBFramework[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Renratec.Sdk.Renratec.CBFramework));
			}
		}
	}
}
