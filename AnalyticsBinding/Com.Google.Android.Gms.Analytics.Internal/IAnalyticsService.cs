using System;
using Android.Runtime;


namespace Com.Google.Android.Gms.Analytics.Internal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/interface[@name='IAnalyticsService']"
	[Register ("com/google/android/gms/analytics/internal/IAnalyticsService", "", "Com.Google.Android.Gms.Analytics.Internal.IAnalyticsServiceInvoker")]
	public interface IAnalyticsService : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/interface[@name='IAnalyticsService']/method[@name='clearHits' and count(parameter)=0]"
		[Register ("clearHits", "()V", "GetClearHitsHandler:Com.Google.Android.Gms.Analytics.Internal.IAnalyticsServiceInvoker, AnalyticsBinding")]
		void ClearHits ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/interface[@name='IAnalyticsService']/method[@name='sendHit' and count(parameter)=4 and parameter[1][@type='java.util.Map'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.List&lt;Command&gt;']]"
		[Register ("sendHit", "(Ljava/util/Map;JLjava/lang/String;Ljava/util/List;)V", "GetSendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_Handler:Com.Google.Android.Gms.Analytics.Internal.IAnalyticsServiceInvoker, AnalyticsBinding")]
		void SendHit (global::System.Collections.IDictionary p0, long p1, string p2, global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3);

	}
}
