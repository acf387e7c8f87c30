/*
 * Managed counterpart of the Java VisibleForTesting annotation; it has no members.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Gms.Common.Util {
	[AnnotationAttribute ("com.google.android.gms.common.util.VisibleForTesting")]
	public class VisibleForTestingAttribute : System.Attribute {
	}
}
