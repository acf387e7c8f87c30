/*
 * Shows a preloader layout in landscape, then after one second starts MainActivity without a
 * transition and finishes itself. NoHistory keeps the splash off the back stack.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Microsoft.Xna.Framework;
using DrawAStickman.Core;

namespace DrawAStickman.Droid
{
    [Activity(
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.Keyboard | ConfigChanges.ScreenSize,
        Icon = "@drawable/icon",
        Theme = "@style/ResumeTheme",
        ScreenOrientation = ScreenOrientation.SensorLandscape,
        NoHistory = true
        )]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Preloader);
        }

        /// <summary>
        /// Static, so it outlives this activity; set on each resume and not cleared in this class.
        /// </summary>
        public static bool JustShown { get; set; }

        protected override void OnResume()
        {
            base.OnResume();
            JustShown = true;
        }

        public override async void OnAttachedToWindow() 
        {
            base.OnAttachedToWindow();

            //里MainActivity进行同步启动时存在卡顿，转为异步
            await Task.Delay(1000).ConfigureAwait(false);

            // Because of ConfigureAwait(false), this runs on a thread-pool thread, not the UI
            // thread.
            var intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.NoAnimation);
            StartActivity(intent);
            await Task.Delay(0);
            // Closing the splash after starting MainActivity keeps Back from returning here.
            Finish();
        }
    }
}
