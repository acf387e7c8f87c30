/*
 * Mirrors the string constants of the Java ModelFields class as C# constants, each tied by its
 * Register attribute to the Java field name, so managed code can use the same string values as the
 * Java side. The constants are compile-time values, so reading them needs no JNI call; C# copies
 * const values into calling assemblies, so changing one here only takes effect in callers after
 * they are rebuilt. The sealed class and internal constructor mean instances exist only as
 * wrappers around Java objects handed back through JNI.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using JavaCharSequence = Java.Lang.ICharSequence;
using JavaObject = Java.Lang.Object;

namespace Com.Google.Analytics.Tracking.Android { 
	/// <summary>
	/// DoNotGenerateAcw tells the Android build to produce no Java wrapper class, since the Java
	/// ModelFields class already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/google/analytics/tracking/android/ModelFields", DoNotGenerateAcw=true)]
	public sealed class ModelFields : Java.Lang.Object {

		/// <summary>
		/// Cached class handle, filled in by FindClass the first time class_ref is read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/ModelFields", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ModelFields); }
		}

		/// <summary>
		/// Internal, so only code in this assembly can wrap a Java ModelFields reference.
		/// </summary>
		internal ModelFields (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The Register argument is the Java field name, while the string is the value; here the
		/// value is "AppUID", in a different case pattern from most keys, so comparisons against it
		/// must match case exactly if done ordinally.
		/// </summary>
		[global::Android.Runtime.Register ("ANDROID_APP_UID")]
		public const string AndroidAppUid = "AppUID";
		[global::Android.Runtime.Register ("ANONYMIZE_IP")]
		public const string AnonymizeIp = "anonymizeIp";
		[global::Android.Runtime.Register ("API_VERSION")]
		public const string ApiVersion = "apiVersion";
		[global::Android.Runtime.Register ("APP_ID")]
		public const string AppId = "appId";
		[global::Android.Runtime.Register ("APP_INSTALLER_ID")]
		public const string AppInstallerId = "appInstallerId";
		[global::Android.Runtime.Register ("APP_NAME")]
		public const string AppName = "appName";
		/// <summary>
		/// AppScreen has the same value as Description below, so any dictionary keyed by these
		/// strings treats the two as one entry.
		/// </summary>
		[global::Android.Runtime.Register ("APP_SCREEN")]
		public const string AppScreen = "description";
		[global::Android.Runtime.Register ("APP_VERSION")]
		public const string AppVersion = "appVersion";
		[global::Android.Runtime.Register ("APP_VIEW")]
		public const string AppView = "appview";
		/// <summary>
		/// A few values are short forms rather than spelled-out words, as here and in QueueTime and
		/// Transaction; the constant name and its string value are not interchangeable.
		/// </summary>
		[global::Android.Runtime.Register ("CACHE_BUSTER")]
		public const string CacheBuster = "z";
		/// <summary>
		/// The campaign keys that follow each add a suffix to "campaign", except Campaign itself,
		/// which is the bare word.
		/// </summary>
		[global::Android.Runtime.Register ("CAMPAIGN")]
		public const string Campaign = "campaign";
		[global::Android.Runtime.Register ("CAMPAIGN_CONTENT")]
		public const string CampaignContent = "campaignContent";
		[global::Android.Runtime.Register ("CAMPAIGN_ID")]
		public const string CampaignId = "campaignId";
		[global::Android.Runtime.Register ("CAMPAIGN_KEYWORD")]
		public const string CampaignKeyword = "campaignKeyword";
		[global::Android.Runtime.Register ("CAMPAIGN_MEDIUM")]
		public const string CampaignMedium = "campaignMedium";
		[global::Android.Runtime.Register ("CAMPAIGN_NAME")]
		public const string CampaignName = "campaignName";
		[global::Android.Runtime.Register ("CAMPAIGN_SOURCE")]
		public const string CampaignSource = "campaignSource";
		[global::Android.Runtime.Register ("CLIENT_ID")]
		public const string ClientId = "clientId";
		[global::Android.Runtime.Register ("CONTENT_GROUPING")]
		public const string ContentGrouping = "contentGrouping";
		[global::Android.Runtime.Register ("CUSTOM_DIMENSION")]
		public const string CustomDimension = "customDimension";
		[global::Android.Runtime.Register ("CUSTOM_METRIC")]
		public const string CustomMetric = "customMetric";
		[global::Android.Runtime.Register ("DCLID")]
		public const string Dclid = "dclid";
		[global::Android.Runtime.Register ("DESCRIPTION")]
		public const string Description = "description";
		[global::Android.Runtime.Register ("ENCODING")]
		public const string Encoding = "encoding";
		[global::Android.Runtime.Register ("EVENT")]
		public const string Event = "event";
		/// <summary>
		/// The event keys share the "event" prefix with Event itself; each is a separate string,
		/// and none is derived from the others at run time.
		/// </summary>
		[global::Android.Runtime.Register ("EVENT_ACTION")]
		public const string EventAction = "eventAction";
		[global::Android.Runtime.Register ("EVENT_CATEGORY")]
		public const string EventCategory = "eventCategory";
		[global::Android.Runtime.Register ("EVENT_LABEL")]
		public const string EventLabel = "eventLabel";
		[global::Android.Runtime.Register ("EVENT_VALUE")]
		public const string EventValue = "eventValue";
		[global::Android.Runtime.Register ("EXCEPTION")]
		public const string Exception = "exception";
		/// <summary>
		/// ExceptionThreadName, ExDescription, ExFatal and RawException are separate keys;
		/// ExDescription and ExFatal use the shortened "ex" prefix, not "exception".
		/// </summary>
		[global::Android.Runtime.Register ("EXCEPTION_THREAD_NAME")]
		public const string ExceptionThreadName = "exceptionThreadName";
		[global::Android.Runtime.Register ("EX_DESCRIPTION")]
		public const string ExDescription = "exDescription";
		[global::Android.Runtime.Register ("EX_FATAL")]
		public const string ExFatal = "exFatal";
		[global::Android.Runtime.Register ("FLASH_VERSION")]
		public const string FlashVersion = "flashVersion";
		[global::Android.Runtime.Register ("GCLID")]
		public const string Gclid = "gclid";
		/// <summary>
		/// GmobT keeps its underscore form, unlike the camelCase values around it.
		/// </summary>
		[global::Android.Runtime.Register ("GMOB_T")]
		public const string GmobT = "gmob_t";
		[global::Android.Runtime.Register ("HIT_TYPE")]
		public const string HitType = "hitType";
		[global::Android.Runtime.Register ("ITEM")]
		public const string Item = "item";
		/// <summary>
		/// The item keys pair with Item in the same way the event keys pair with Event.
		/// </summary>
		[global::Android.Runtime.Register ("ITEM_CATEGORY")]
		public const string ItemCategory = "itemCategory";
		[global::Android.Runtime.Register ("ITEM_CODE")]
		public const string ItemCode = "itemCode";
		[global::Android.Runtime.Register ("ITEM_NAME")]
		public const string ItemName = "itemName";
		[global::Android.Runtime.Register ("ITEM_PRICE")]
		public const string ItemPrice = "itemPrice";
		[global::Android.Runtime.Register ("ITEM_QUANTITY")]
		public const string ItemQuantity = "itemQuantity";
		[global::Android.Runtime.Register ("JAVA_ENABLED")]
		public const string JavaEnabled = "javaEnabled";
		[global::Android.Runtime.Register ("LANGUAGE")]
		public const string Language = "language";
		[global::Android.Runtime.Register ("NON_INTERACTION")]
		public const string NonInteraction = "nonInteraction";
		[global::Android.Runtime.Register ("PAGE")]
		public const string Page = "page";
		/// <summary>
		/// QueueTime uses the two-letter value "qt".
		/// </summary>
		[global::Android.Runtime.Register ("QUEUE_TIME")]
		public const string QueueTime = "qt";
		[global::Android.Runtime.Register ("RAW_EXCEPTION")]
		public const string RawException = "rawException";
		[global::Android.Runtime.Register ("REFERRER")]
		public const string Referrer = "referrer";
		[global::Android.Runtime.Register ("SAMPLE_RATE")]
		public const string SampleRate = "sampleRate";
		[global::Android.Runtime.Register ("SCREEN_COLORS")]
		public const string ScreenColors = "screenColors";
		[global::Android.Runtime.Register ("SCREEN_RESOLUTION")]
		public const string ScreenResolution = "screenResolution";
		[global::Android.Runtime.Register ("SESSION_CONTROL")]
		public const string SessionControl = "sessionControl";
		[global::Android.Runtime.Register ("SOCIAL")]
		public const string Social = "social";
		[global::Android.Runtime.Register ("SOCIAL_ACTION")]
		public const string SocialAction = "socialAction";
		[global::Android.Runtime.Register ("SOCIAL_NETWORK")]
		public const string SocialNetwork = "socialNetwork";
		[global::Android.Runtime.Register ("SOCIAL_TARGET")]
		public const string SocialTarget = "socialTarget";
		[global::Android.Runtime.Register ("TIMING")]
		public const string Timing = "timing";
		/// <summary>
		/// The timing keys pair with Timing as the event keys do with Event.
		/// </summary>
		[global::Android.Runtime.Register ("TIMING_CATEGORY")]
		public const string TimingCategory = "timingCategory";
		[global::Android.Runtime.Register ("TIMING_LABEL")]
		public const string TimingLabel = "timingLabel";
		[global::Android.Runtime.Register ("TIMING_VALUE")]
		public const string TimingValue = "timingValue";
		[global::Android.Runtime.Register ("TIMING_VAR")]
		public const string TimingVar = "timingVar";
		[global::Android.Runtime.Register ("TITLE")]
		public const string Title = "title";
		[global::Android.Runtime.Register ("TRACKING_ID")]
		public const string TrackingId = "trackingId";
		/// <summary>
		/// Transaction is "tran", while the transaction keys after it spell out "transaction" in
		/// full.
		/// </summary>
		[global::Android.Runtime.Register ("TRANSACTION")]
		public const string Transaction = "tran";
		[global::Android.Runtime.Register ("TRANSACTION_AFFILIATION")]
		public const string TransactionAffiliation = "transactionAffiliation";
		[global::Android.Runtime.Register ("TRANSACTION_ID")]
		public const string TransactionId = "transactionId";
		[global::Android.Runtime.Register ("TRANSACTION_SHIPPING")]
		public const string TransactionShipping = "transactionShipping";
		[global::Android.Runtime.Register ("TRANSACTION_TAX")]
		public const string TransactionTax = "transactionTax";
		[global::Android.Runtime.Register ("TRANSACTION_TOTAL")]
		public const string TransactionTotal = "transactionTotal";
		[global::Android.Runtime.Register ("USE_SECURE")]
		public const string UseSecure = "useSecure";
		[global::Android.Runtime.Register ("VIEWPORT_SIZE")]
		public const string ViewportSize = "viewportSize";
	}
}
