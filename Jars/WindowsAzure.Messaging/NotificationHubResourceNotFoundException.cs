/*
 * Gives the Java resource-not-found exception its own managed type, so it can be caught apart from
 * other hub errors and still expose StatusCode.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace WindowsAzure.Messaging {
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHubResourceNotFoundException", DoNotGenerateAcw=true)]
	public partial class NotificationHubResourceNotFoundException : global::WindowsAzure.Messaging.NotificationHubException {
		protected NotificationHubResourceNotFoundException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
