/*
 * Adapts the shared game to this Android build. It registers the analytics tracker and the Android
 * purchase, reward and sharing services, and fixes the store and sharing flags. ShareWithChina
 * runs the China share service first and then the base sharing on the UI thread, and OnResume
 * notifies that share service.
 */
using System.Runtime;

using Android.Graphics;
using Android.Runtime;
using Microsoft.Xna.Framework.Graphics;

using Android.App;
using Android.Content;
using Microsoft.Xna.Framework;

using Com.Google.Analytics.Tracking.Android;
using DrawAStickman.Core;
using Java.Util;
using Android.Content.PM;
using Java.IO;
using Newtonsoft.Json;

namespace DrawAStickman.Droid
{
    public class StickmanGame : Core.StickmanGame
    {
        private ChinaSharingService _chinaShareService;
        private Tracker _analyticsTracker;
        public StickmanGame(Tracker tracker) 
        {
            _analyticsTracker = tracker;
            this.Services.AddService (_analyticsTracker);
            // These flags set GameHall mode and turn off sharing, WeChat and the contest.
            IsGameHall = true;
            ContestActive = false;
            HideSharing = true;
            HideWeChat = true;
        }

        /// <summary>
        /// Hook where the base game gets its services; the reward service is marked supported.
        /// </summary>
        protected override void SetPurchaseService()
        {
            _chinaShareService = new ChinaSharingService(this);
            _purchaseService = new AndroidPurchaseService(this);
            Services.AddService(_purchaseService);
            _rewardService = new AndroidRewardService()
            {
                Supported = true
            };
            Services.AddService(_rewardService);
        }

        public override void ShareWithChina(Bitmap bmp, string text, ShareOptions shareOptions)
        {
            // Spinning is set before the share starts running asynchronously.
            _gameDataManager.Spinning = true;
            // The continuation runs whether the share task succeeded, failed or was cancelled;
            // base sharing is marshalled to the UI thread, while tracking runs on the
            // continuation's own thread.
            _chinaShareService.Share (bmp, text, shareOptions).ContinueWith (t => {
                Game.Activity.RunOnUiThread (() => {
                    ShareWithChinaBase(bmp,text,shareOptions);
                });
                
                if (_analyticsTracker != null)
                {
                    string category = "Sharing";
                    _analyticsTracker.TrackEvent(category, shareOptions.ToString(), _gameDataManager.CurrentLevel, new Java.Lang.Long(1));      
                }
            });

        }

        public override void OnResume()
        {
            base.OnResume();
            // Reports -1 with reason OnResume to the share service on every resume.
            _chinaShareService.OnShareCallback(-1, "OnResume");
        }
        
        /// <summary>
        /// Wrapper through which the lambda in ShareWithChina reaches the base implementation.
        /// </summary>
        private void ShareWithChinaBase(Bitmap bmp,string text,ShareOptions shareOptions)    
        {
            base.ShareWithChina(bmp,text,shareOptions);
        }
    }
}
