/*
 * Defines a sharing service that takes the game in its constructor, and an Android application
 * subclass that loads a native library when the process starts, before any activity is created.
 */
using System;
using Android.Content;
using DrawAStickman.Core;
using Microsoft.Xna.Framework;
using System.Threading.Tasks;
using Android.Graphics;
using Microsoft.Xna.Framework.Media;
using Android.Runtime;
using Java.Interop;

namespace DrawAStickman.Droid
{
    public class ChinaSharingService
    {
        public ChinaSharingService(Game game)
        {

        }

        public Task Share(Bitmap bmp, string text, ShareOptions shareOption)
        {
            return Task.FromResult<bool>(true);
        }

        public void OnShareCallback(int code, string errorMsg)
        {

        }
    }

    [Android.App.Application]
	public class Application : Android.App.Application
	{
		/// <summary>
		/// This constructor signature lets the Xamarin runtime build the managed wrapper around the
		/// existing Java application object.
		/// </summary>
		public Application (IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		public override void OnCreate ()
		{
            base.OnCreate();
            // If the native library cannot be found, this throws during startup.
            Java.Lang.JavaSystem.LoadLibrary("megjb");
        }
	}
}
