/*
 * Gives the Java unauthorized exception its own managed type, so callers can catch it separately
 * and still read StatusCode.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace WindowsAzure.Messaging {
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHubUnauthorizedException", DoNotGenerateAcw=true)]
	public partial class NotificationHubUnauthorizedException : global::WindowsAzure.Messaging.NotificationHubException {
		protected NotificationHubUnauthorizedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
