/*
 * Android application subclass that, after base startup, attaches the Raygun crash reporting
 * client using its configured API key.
 */
using System;
using Android.App;
using Mindscape.Raygun4Net;

namespace DrawAStickman.Droid
{
	[Application]
	public class Application : Android.App.Application
	{
		public Application()
		{
		}

		public Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) 
			: base(javaReference, transfer)
		{

		}

		public override void OnCreate()
		{
			base.OnCreate();
			RaygunClient.Attach("YOUR_RAYGUN_API_KEY");
		}
	}
}
