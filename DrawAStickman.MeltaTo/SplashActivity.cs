/*
 * Launcher screen that shows a stretched background image for about 1.5 seconds after it is
 * attached to the window. It then opens MainActivity without a transition animation and closes
 * itself. NoHistory keeps it off the back stack, so Back from the game does not return here.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;

namespace DrawAStickman.Droid
{
    [Activity(NoHistory = true, ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize, Theme = "@style/ResumeTheme", MainLauncher = true, Icon = "@drawable/icon", ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Splash);
            ImageView imageView = FindViewById<ImageView>(Resource.Id.imageView);
            LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.layout);
            imageView.SetImageResource(Resource.Drawable.DefaultBG);
            // The layout is made transparent so only the image is visible.
            layout.SetBackgroundColor(Resources.GetColor(Android.Resource.Color.Transparent));
            imageView.SetScaleType(ImageView.ScaleType.FitXy);
        }



        /// <summary>
        /// async void, so nothing awaits this method. The delay starts once the window exists, not
        /// in OnCreate.
        /// </summary>
        public override async void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            await Task.Delay(1500);
            var intent = new Android.Content.Intent(this, typeof(MainActivity));
            intent.AddFlags(Android.Content.ActivityFlags.NoAnimation);
            this.StartActivity(intent);
            // Task.Delay(0) returns an already finished task, so Finish runs right after
            // StartActivity.
            await Task.Delay(0);
            this.Finish();

        }



    }
}
