/*
 * Registers one Java package with the type manager, along with a lookup that maps Java class names
 * in that package to managed types.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
						"com/google/android/gms/analytics/internal",
					},
					new System.Converter<string, Type> [] {
						lookup_com_google_android_gms_analytics_internal_package,
				});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// Null when no entry matches; otherwise Type.GetType resolves the mapped name, which
			// also gives null if that type can't be found.
			return t == null ? null : System.Type.GetType (t);
		}


static string[] package_com_google_android_gms_analytics_internal_mappings;

static Type lookup_com_google_android_gms_analytics_internal_package (string klass)
{
	// Built on first lookup. Each entry pairs a Java class name and a managed type name, separated
	// by a colon.
	if (package_com_google_android_gms_analytics_internal_mappings == null)
		package_com_google_android_gms_analytics_internal_mappings = new string[]{"com/google/android/gms/analytics/internal/IAnalyticsService$Stub:Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub",
		};
		return Lookup (package_com_google_android_gms_analytics_internal_mappings, klass);
}
}
}
