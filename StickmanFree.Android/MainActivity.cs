/*
 * Hosts the game on Android: it builds the game, shows its view, and turns in-game messages into
 * Google Analytics events and occasional fullscreen ads. OnCreate works in order: it purges old
 * subscriptions, builds and runs the game, subscribes handlers, sets up and registers the tracker,
 * then raises the create event for platform listeners. The other lifecycle overrides forward to
 * AndroidEvents so ad and push code can follow the activity. Every analytics handler wraps its
 * tracker call in try/catch, so events are dropped while the tracker is missing.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using Android.Views;
using Com.Google.Analytics.Tracking.Android;
using DrawAStickman.Core;
using DrawAStickman.Core.Json;

using Microsoft.Xna.Framework;

using Tracker = Com.Google.Analytics.Tracking.Android.Tracker;
using PushNotifications;
using PushNotifications.Droid;

namespace DrawAStickman.Droid
{
	[Activity(Label = "Stickman Free"
		, MainLauncher = true
		, Icon = "@drawable/icon"
		, Theme = "@style/ResumeTheme"
		, LaunchMode = LaunchMode.SingleTask
		, ScreenOrientation = ScreenOrientation.SensorLandscape
		, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize)]
	public class MainActivity : AndroidGameActivity
	{
		private StickmanGame _game;
		private IMessengerHub _messenger;
		private AndroidLanguageService _languageService;
		private GoogleAnalytics _googleAnalytics;
		private Tracker _analyticTracker;
		private GameDataManager _gameDataManager;
		private AdService _adService;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Purge any previous subscriptions
			CleanupMessages();

			// Unhandled managed exceptions reach the handler below, which reports only their
			// message.
			Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;
			
			_game = new StickmanGame();
			View view = _game.Services.GetService<View>();
			SetContentView(view);

			// The as-cast yields null if the registered language service is another type, and
			// Reflect would then throw.
			_languageService = _game.Services.GetService<ILanguageService>() as AndroidLanguageService;
			_languageService.Reflect(typeof(Resource.String));

			// Subscriptions are keyed by channel name, one handler per channel below, and live in
			// the type-level lists that CleanupMessages empties.
			_messenger = _game.Services.GetService<IMessengerHub>();
			_gameDataManager = _game.Services.GetService<GameDataManager>();
			// Add listeners
			_messenger.Subscribe<GlobalMessage>("level", OnLevelMessage);
			_messenger.Subscribe<GlobalMessage>("error", OnErrorMessage);
			_messenger.Subscribe<GlobalMessage>("analytics", OnAnalyticsMessage);
			_messenger.Subscribe<GlobalMessage>("analyticslevelcomplete", OnAnalyticsLevelComplete);
			_messenger.Subscribe<GlobalMessage>("analyticslevelunlocked", OnAnalyticsLevelUnlocked);
			_messenger.Subscribe<GlobalMessage>("analyticslevelloaded", OnAnalyticsLevelLoaded);
			_messenger.Subscribe<GlobalMessage>("analyticsstickmandeath", OnAnalyticsStickmanDeath);

			// Run comes before analytics setup, so until the try block completes the tracker is
			// null and handlers lose their events in their catch blocks.
			_game.Run();
			try
			{
				var packageInfo = PackageManager.GetPackageInfo(PackageName, PackageInfoFlags.MetaData);
				var appInfo = PackageManager.GetApplicationInfo(PackageName, PackageInfoFlags.MetaData);
				var metaData = appInfo.MetaData;

				_googleAnalytics = GoogleAnalytics.GetInstance(this);
				_analyticTracker = _googleAnalytics.GetTracker("YOUR_GA_TRACKING_ID");
				_analyticTracker.SetAppName("Draw a Stickman: EPIC Free");
				_analyticTracker.AppId = PackageName;
				_analyticTracker.AppInstallerId = PackageManager.GetInstallerPackageName(PackageName);
				_analyticTracker.SetAppVersion(packageInfo.VersionName);

				_game.Services.AddService<Tracker>(_analyticTracker);

			}
			catch
			{
			}
			// A failure above is swallowed, which leaves analytics unset but the game running; the
			// free flag is set either way.
			var gameData = _game.Services.GetService<GameDataManager>();
			gameData.FreeVersion = true;

			// Raises the shared create event with the saved state, so listeners such as the ad
			// provider can start their SDKs now that the game and its services exist.
			AndroidEvents.InvokeOnCreate(bundle);
			_adService = _game.Services.GetService<AdService>();
			var musicManager = _game.Services.GetService<MusicManager>();

			// The ad client is built on the game's activity and kept in a separate
			// ServiceContainer, next to an image cache registered by type.
			var client = new AdClient(Game.Activity);
			client.Platform = Platform.Droid;
			ServiceContainer.Register<AdClient>(client);

			ServiceContainer.Register<ImageCache>();
		}

		/// <summary>
		/// The empty catch keeps a failing report from raising a second exception.
		/// </summary>
		private void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
		{
			try
			{
				_analyticTracker.SendException(e.Exception.Message, false);
			}
			catch
			{
			}
		}

		private void OnErrorMessage(DrawAStickman.Core.GlobalMessage message)
		{
			try
			{
				_analyticTracker.SendException(message.Event.Name, false);
			}
			catch
			{
				
			}
		}

		protected override void OnPause()
		{
			// The game hears that it is going to the background before the base pause runs and
			// before listeners get the pause event.
			_messenger.Publish<GlobalMessage>("ui", new GlobalMessage(this, new GlobalEvent { Type = "ui", Name = "backgroundpause" }));
			base.OnPause();
			AndroidEvents.InvokeOnPause();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			AndroidEvents.InvokeOnDestroy();
			// Clearing runs after listeners hear of destruction, so a later OnCreate starts with
			// empty lists.
			CleanupMessages();
		}

		protected override void OnResume()
		{
			base.OnResume();
			AndroidEvents.InvokeOnResume();
		}

		protected override void OnStop()
		{
			base.OnStop();
			AndroidEvents.InvokeOnStop();
		}

		protected override void OnStart()
		{
			base.OnStart();
			AndroidEvents.InvokeOnStart();

			// Push settings are set on every start, just before Start is called with the game's
			// activity.
			PushService.Icon = Resource.Drawable.statusbar_icon;
			PushService.IntentType = typeof(MainActivity);
			PushService.NotificationHubName = "stickmanepicfree";
			PushService.ConnectionString = "Endpoint=sb://alsaviopush.servicebus.windows.net/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_SHARED_ACCESS_KEY";
			PushService.SenderIds = new string[] { "YOUR_GCM_SENDER_ID" };
			PushService.Start(Game.Activity);
		}

		/// <summary>
		/// Empties the type-level subscription lists for seven message types, but only when this
		/// activity already has a game.
		/// </summary>
		private void CleanupMessages()
		{
			if (_game != null)
			{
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
			try
			{
				// Every level message is logged as a screen view before any ad decision.
				_analyticTracker.SendView(message.Event.Name);
			}
			catch
			{
				
			}

			switch (message.Event.Name)
			{
				case "levelselect":
				case "levelselect_free":
					// Ads wait for the third level-select visit: the counter goes from 0 to 1 to 2
					// on the first two visits, and after that each visit shows an interstitial
					// when Next(0, 2) gives 0, an even chance. A null ad service also takes the
					// else branch and keeps counting.
					if (_adCounter > 1 && _adService != null)
					{
						if (_random.Next(0, 2) == 0)
							_adService.ShowFullscreen();
					}
					else
						_adCounter++;

					break;
			}
		}

		/// <summary>
		/// Level handlers send one event per message: a fixed category, the level name as action, a
		/// fixed label and a value of 1.
		/// </summary>
		private void OnAnalyticsLevelComplete(GlobalMessage message)
		{
			try
			{
				var category = "Level Completed";
				_analyticTracker.TrackEvent(category, message.Event.Name, "Completed", new Java.Lang.Long(1L));
			}
			catch (Exception ex)
			{
			}

		}

		private void OnAnalyticsLevelUnlocked(GlobalMessage message)
		{
			try
			{
				var category = "Level Unlocked";
				_analyticTracker.TrackEvent(category, message.Event.Name, "Unlocked", new Java.Lang.Long(1L));
			}
			catch (Exception ex)
			{
			}

		}

		private void OnAnalyticsLevelLoaded(GlobalMessage message)
		{
			try
			{
				var category = "Level Loaded";
				_analyticTracker.TrackEvent(category, message.Event.Name, "Loaded", new Java.Lang.Long(1L));
			}
			catch (Exception ex)
			{
			}

		}

		private void OnAnalyticsStickmanDeath(GlobalMessage message)
		{
			try
			{
				var category = "Stickman Death";
				// Deaths use the event name as action and the current level as label.
				_analyticTracker.TrackEvent(category, message.Event.Name, _gameDataManager.CurrentLevel, new Java.Lang.Long(1L));
			}
			catch (Exception ex)
			{
			}

		}

		/// <summary>
		/// Purchases log under IAP with the current level as label. Collectible events send the
		/// current total as value, so a list of 3 puzzle pieces sends 3. Names not listed are
		/// ignored.
		/// </summary>
		private void OnAnalyticsMessage(GlobalMessage message)
		{
			try
			{
				switch (message.Event.Name)
				{
					case "armorpurchased":
						_analyticTracker.TrackEvent("IAP", "Armor", _gameDataManager.CurrentLevel, new Java.Lang.Long(1L));
						break;
					case "colorspurchased":
						_analyticTracker.TrackEvent("IAP", "Colors", _gameDataManager.CurrentLevel, new Java.Lang.Long(1L));
						break;
					case "alllevelspurchased":
						_analyticTracker.TrackEvent("IAP", "All Levels", _gameDataManager.CurrentLevel, new Java.Lang.Long(1L));
						break;
					case "gamepaused":
						_analyticTracker.TrackEvent("Game Paused", _gameDataManager.CurrentLevel, "Paused", new Java.Lang.Long(1L));
						break;
					case "Diamond Buddy Collected":
						_analyticTracker.TrackEvent("Color Buddy Collected", _gameDataManager.CurrentLevel, "Collected", new Java.Lang.Long(_gameDataManager.GameData.ColorBuddies.Count));
						break;
					case "Puzzle Collected":
						_analyticTracker.TrackEvent("Puzzle Collected", _gameDataManager.CurrentLevel, "Collected", new Java.Lang.Long(_gameDataManager.GameData.PuzzlePieces.Count));
						break;
				}
			}
			catch (Exception ex)
			{
				
			}
		}
		/// <summary>
		/// Random source and visit counter, used only by the level-select ad logic.
		/// </summary>
		System.Random _random = new Random();
		int _adCounter = 0;
	}
}
