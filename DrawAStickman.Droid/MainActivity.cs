/*
 * Hosts the game as its Android activity. OnCreate sets up analytics, builds the StickmanGame,
 * wires its services and subscribes handlers to named GlobalMessage channels before starting the
 * game loop. Those handlers turn game events into tracker events, screen views and TDGA mission
 * and item reports, and each catches its own errors so analytics failures do not reach gameplay.
 * Lifecycle overrides forward pause, resume and activity results to the game, its share service
 * and TalkingDataGA. OnDestroy disposes the game and clears the static message subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Microsoft.Xna.Framework;
using Com.Google.Analytics.Tracking.Android;
using DrawAStickman.Core;
using DrawAStickman.Core.Json;
using TalkingGame;
using Android.Runtime;
using Android.Content.PM;

namespace DrawAStickman.Droid
{
    /// <summary>
    /// Landscape only, one instance; the activity handles orientation and keyboard changes itself
    /// instead of being recreated for them.
    /// </summary>
    [Activity(Theme = "@style/ResumeTheme", Icon = "@drawable/icon", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden, ScreenOrientation = ScreenOrientation.Landscape, LaunchMode = LaunchMode.SingleInstance)]
    public class MainActivity : AndroidGameActivity
    {
        private StickmanGame _game;
        private IMessengerHub _messenger;
        private AndroidLanguageService _languageService;
        private GoogleAnalytics _googleAnalytics;
		private Tracker _analyticsTracker;
        private AndroidSharingService _shareService;
		private GameDataManager _gameDataManager;
        /// <summary>
        /// Level message names that OnLevelMessage skips without any tracking.
        /// </summary>
        private List<string> IgnoreLevelMessages = new List<string>{
                "previouslevel",
                "startlevel",
				"pagesscreen"
            };
        private TDGAAccount _account;
        private PurchaseService _purchaseService;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            CleanupMessages();

            // Reports uncaught managed exceptions to the tracker as non-fatal.
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;

            // Any failure here is swallowed and can leave _analyticsTracker null; later tracker
            // calls sit inside try blocks, and StickmanGame checks for null.
            try
            {
				PackageInfo info = this.PackageManager.GetPackageInfo (this.PackageName, PackageInfoFlags.MetaData); 	
                Android.OS.Bundle metadata = this.PackageManager.GetApplicationInfo(this.PackageName, PackageInfoFlags.MetaData).MetaData;

                _googleAnalytics = GoogleAnalytics.GetInstance(this);
                // The tracker id comes from the GA_ID entry in the application metadata.
                _analyticsTracker = _googleAnalytics.GetTracker(metadata.GetString("GA_ID"));
				// Also stores the package name here, and the version name below, in static
				// StickmanGame fields.
				_analyticsTracker.AppId = StickmanGame.PackageName = PackageName;
				_analyticsTracker.AppInstallerId = this.PackageManager.GetInstallerPackageName(this.PackageName);
                _analyticsTracker.SetAppName("Draw a Stickman: EPIC");
                _analyticsTracker.SetAppVersion (StickmanGame.VersionNumber = info.VersionName);
            }
            catch
            {
            }
			// Set before the game is built, because AndroidPurchaseService reads Game.Activity in
			// its constructor and when paying.
			Game.Activity = this;
	
			_game = new StickmanGame(_analyticsTracker);		
			SetContentView(_game.Window);

			_languageService = _game.Services.GetService<ILanguageService>() as AndroidLanguageService;
			// Hands the generated string resource type to the language service.
			_languageService.Reflect (typeof(Resource.String));

			_messenger = _game.Services.GetService<IMessengerHub>();
			_shareService = _game.Services.GetService<AndroidSharingService>();
			_gameDataManager = _game.Services.GetService<GameDataManager>();
            _purchaseService = _game.Services.GetService<PurchaseService>();
			// Fixed to GameHall, so purchases use channel 4000, closing shows the MobilePayer exit
			// prompt, and more-games goes through MobilePayer.
			_purchaseService.ChineseStore = ChinaMarkets.GameHall;
            // Each channel name routes to one handler below; all subscriptions are made before Run
            // starts the game.
            _messenger.Subscribe<GlobalMessage>("level", OnLevelMessage);
            _messenger.Subscribe<GlobalMessage>("error", OnErrorMessage);
            _messenger.Subscribe<GlobalMessage>("analytics", OnAnalyticsMessage);
            _messenger.Subscribe<GlobalMessage>("analyticslevelcomplete", OnAnalyticsLevelComplete);
            _messenger.Subscribe<GlobalMessage>("analyticslevelunlocked", OnAnalyticsLevelUnlocked);
			_messenger.Subscribe<GlobalMessage>("analyticslevelloaded", OnAnalyticsLevelLoaded);
			_messenger.Subscribe<GlobalMessage>("analyticsstickmandeath", OnAnalyticsStickmanDeath);
            
            TalkingGame.TalkingDataGA.Init(this, "YOUR_TALKINGDATA_APP_ID", PackageName);
            _account = TDGAAccount.SetAccount(TalkingGame.TalkingDataGA.GetDeviceId(this)); // Build an account with unique identifier  
            _account.SetAccountType (TDGAAccount.AccountType.Anonymous);
                      

            // Starts the game loop last, after every service and subscription is in place.
            _game.Run();
        }

        private void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            try
            {
                // Inside try because the tracker may be null or the send may throw; any such
                // exception is dropped.
                _analyticsTracker.SendException(e.Exception.Message, false);
            }
            catch
            {
            }
        }

        private void OnErrorMessage(GlobalMessage message)
        {
            try
            {
                // The event name is sent as a non-fatal exception description.
                _analyticsTracker.SendException(message.Event.Name, false);
            }
            catch
            {
            }
        }

        protected override void OnPause()
        {
            _game.DestroySpotLight(false);
            // Sends the background pause message only when no share is in progress, input is not
            // restricted and the level is not already paused.
            if (!_game.IsSharing && !_game.InputRestricted && !_game.LevelPaused)
            {
				_messenger.Publish<GlobalMessage>("ui", 
				new GlobalMessage(this,
				new GlobalEvent
				{ Type = "ui", Name = "backgroundpause" }));
            }

            base.OnPause();

            TalkingDataGA.OnPause(this);
        }

        protected override void OnResume()
        {     
            base.OnResume();

             
            // JustShown is cleared when first read, so the sound settings below apply only on the
            // first resume after the splash screen.
            if (SplashActivity.JustShown)
            {
                SplashActivity.JustShown = false;
                
                // Music and effects follow the store's sound setting together: enabled unmutes
                // both, disabled mutes both.
                if (_purchaseService.IsSoundEnabled)
                {
                    _gameDataManager.GameData.MusicMuted = false;
                    _gameDataManager.GameData.Muted = false;
                }
                else
                {
                    _gameDataManager.GameData.MusicMuted = true;
                    _gameDataManager.GameData.Muted = true;
                }           
            }   
        
            TalkingDataGA.OnResume(this);

            // Leads to StickmanGame.OnResume, which also notifies the share service.
            _game.OnResume();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (_game != null)
            {
                _game.Dispose();
            }
            // Runs after disposal so the static subscription lists stop holding this activity's
            // handlers.
            CleanupMessages();
        }

        /// <summary>
        /// Subscription lists are static per message type, so handlers registered by this activity
        /// outlive it until cleared; nothing is cleared while _game is null.
        /// </summary>
        private void CleanupMessages()
        {
            if (_game != null)
            {
                // Clean up messages to prevent leak from old activity being referenced.
                MessengerHub.Subscriptions<EventMessage>.Messages.Clear();
                MessengerHub.Subscriptions<GlobalMessage>.Messages.Clear();
                MessengerHub.Subscriptions<TriggerMessage>.Messages.Clear();
                MessengerHub.Subscriptions<DeleteDrawingMessage>.Messages.Clear();
                MessengerHub.Subscriptions<WalkTargetMessage>.Messages.Clear();
                MessengerHub.Subscriptions<ItemClickBoundsMessage>.Messages.Clear();
                MessengerHub.Subscriptions<EventListMessage>.Messages.Clear();
            }
        }

        private void OnLevelMessage(GlobalMessage message)
        {
            // For example, a startlevel message returns here without tracking.
            if (IgnoreLevelMessages.Contains(message.Event.Name))
            {
                return;
            }
            try
            {
                // restartlevel becomes a Restart Level event labelled with the current level; any
                // other name is sent as a screen view under that name.
                if (message.Event.Name == "restartlevel")
                {
		            _analyticsTracker.TrackEvent("Restart Level", _gameDataManager.CurrentLevel, "Restarted", new Java.Lang.Long(1));
                }
                else
                {
                    _analyticsTracker.SendView(message.Event.Name);
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the console.
                Console.WriteLine(ex);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Every activity result is also forwarded to the share service.
            _shareService.OnActivityResult(requestCode, resultCode, data);
        }

        private void OnAnalyticsLevelComplete(GlobalMessage message)
        {
            try
            {
                string category = "Level Completed";
                _analyticsTracker.TrackEvent(category, message.Event.Name, "Completed", new Java.Lang.Long(1));
                // Besides the tracker event, marks a TDGA mission named after the event as
                // completed.
                TDGAMission.OnCompleted (message.Event.Name);

            }
            catch (Exception ex)
            {
                Logger.Log (ex.ToString());
            }

        }
        
        private void OnAnalyticsLevelUnlocked(GlobalMessage message)
        {
            try
            {
                string category = "Level Unlocked";
		        _analyticsTracker.TrackEvent(category, message.Event.Name, "Unlocked", new Java.Lang.Long(1));
            }
            catch (Exception ex)
            {
                Logger.Log (ex.ToString());
            }
        }
        private void OnAnalyticsLevelLoaded(GlobalMessage message)
        {
            try
            {
                string category = "Level Loaded";
		        _analyticsTracker.TrackEvent(category, message.Event.Name, "Loaded", new Java.Lang.Long(1));
                // Also begins a TDGA mission named by the event.
                TDGAMission.OnBegin (message.Event.Name);

            }
            catch (Exception ex)
            {
                Logger.Log (ex.ToString());
            }
        }

        private void OnAnalyticsStickmanDeath(GlobalMessage message)
        {
            try
            {
                string category = "Stickman Death";
				// The event name here is the cause of death and the current level is the label;
				// TDGA records a failed mission for the current level with the cause as reason.
				_analyticsTracker.TrackEvent(category, message.Event.Name, _gameDataManager.CurrentLevel, new Java.Lang.Long(1));
                TDGAMission.OnFailed(_gameDataManager.CurrentLevel, message.Event.Name);
            }
            catch (Exception ex)
            {
                Logger.Log (ex.ToString());
            }
        }
        
        private void OnAnalyticsMessage(GlobalMessage message)
        {
            // Category shared by the diamond-spending cases; the other cases pass their own
            // category.
            string category = "Diamonds Spent";

            try
            {
                // Event names not listed here are ignored.
                switch (message.Event.Name)
                {
                    case "armor5purchased":
                        _analyticsTracker.TrackEvent(category, "Armor 5", _gameDataManager.CurrentLevel, new Java.Lang.Long(1));
                        // The TDGAItem.OnPurchase calls pass item name, count and diamond price:
                        // five armor cost 400, one costs 100.
                        TDGAItem.OnPurchase ("Armor", 5, 400);

                        break;
                    case "armorpurchased":
                        _analyticsTracker.TrackEvent(category, "Armor 1", _gameDataManager.CurrentLevel, new Java.Lang.Long(1));
                        TDGAItem.OnPurchase ("Armor", 1, 100);
                        break;
                    case "revive5purchased":
                        _analyticsTracker.TrackEvent(category, "Revive 5", _gameDataManager.CurrentLevel, new Java.Lang.Long(1));
                        TDGAItem.OnPurchase ("Revive", 5, 400);
                        break;
                    case "revivepurchased":
                        _analyticsTracker.TrackEvent(category, "Revive 1", _gameDataManager.CurrentLevel, new Java.Lang.Long(1));
                        TDGAItem.OnPurchase ("Revive", 1, 100);
                        break;
                    case "colorspurchased":
                        _analyticsTracker.TrackEvent(category, "Colors Unlocked", _gameDataManager.CurrentLevel, new Java.Lang.Long(1));
                        TDGAItem.OnPurchase ("Colors Unlocked", 1, 100);
                        break;

                    case "hintpurchased":
                        _analyticsTracker.TrackEvent(category, "Hint", _gameDataManager.CurrentLevel, new Java.Lang.Long(1));
                        TDGAItem.OnPurchase ("Hint", 1, 100);
                        break;

                    case "drawlessonpurchased":
                        _analyticsTracker.TrackEvent(category, "Drawing Lesson", _gameDataManager.CurrentLevel, new Java.Lang.Long(1));
                        TDGAItem.OnPurchase ("Drawing Lesson", 1, 100);
                        break;

                    // Use events report one item consumed.
                    case "reviveused":
                        _analyticsTracker.TrackEvent("Power Up Used", "Revive", _gameDataManager.CurrentLevel, new Java.Lang.Long(1));
                        TDGAItem.OnUse ("Revive", 1);
                        break;
                    case "armorused":
                        _analyticsTracker.TrackEvent("Power Up Used", "Armor", _gameDataManager.CurrentLevel, new Java.Lang.Long(1));
                        TDGAItem.OnUse ("Armor", 1);
                        break;
                    case "diamonds1500purchased":
                        // For diamond IAP events the event value is the diamond count, 1500 here.
                        _analyticsTracker.TrackEvent("IAP", "1500 Diamonds", _gameDataManager.CurrentLevel, new Java.Lang.Long(1500));
                        break;
                    case "diamonds200purchased":
                        _analyticsTracker.TrackEvent("IAP", "200 Diamonds", _gameDataManager.CurrentLevel, new Java.Lang.Long(200));
                        break;
                    case "diamonds800purchased":
                        _analyticsTracker.TrackEvent("IAP", "800 Diamonds", _gameDataManager.CurrentLevel, new Java.Lang.Long(800));
                        break;
                    case "cloudpencilpurchased":
                        _analyticsTracker.TrackEvent("IAP", "Cloud Pencil", _gameDataManager.CurrentLevel, new Java.Lang.Long(1));
                        break;         
                    case "hintbookshown":
                        // Screen-shown and pause events use the current level as the action and
                        // also send a TDGA custom event with no parameters.
                        _analyticsTracker.TrackEvent("Hint Book Shown", _gameDataManager.CurrentLevel, "Shown", new Java.Lang.Long(1));

                        TalkingDataGA.OnEvent("Hint Book Shown", null);
                        break;                
                    case "gamepaused":
                        _analyticsTracker.TrackEvent("Game Paused", _gameDataManager.CurrentLevel, "Paused", new Java.Lang.Long(1));

                        TalkingDataGA.OnEvent("Game Paused", null);
                        break;
                    case "powerupstoreshown":
                        _analyticsTracker.TrackEvent("Power-Up Store Shown", _gameDataManager.CurrentLevel, "Shown", new Java.Lang.Long(1));

                        TalkingDataGA.OnEvent("Power-Up Store Shown", null);
                        break;   
                    case "diamondstoreshown":
                        _analyticsTracker.TrackEvent("Diamond Store Shown", _gameDataManager.CurrentLevel, "Shown", new Java.Lang.Long(1));

                        TalkingDataGA.OnEvent("Diamond Store Shown", null);
                        break;
                    case "minimapshown":
                        _analyticsTracker.TrackEvent("Minimap Shown", _gameDataManager.CurrentLevel, "Shown", new Java.Lang.Long(1));

                        TalkingDataGA.OnEvent("Minimap Shown", null);
                        break;                    
                }
            }
            catch (Exception ex)
            {
                Logger.Log (ex.ToString());
            }

        }
    }
}
