/*
 * Hosts the stick-figure game in an Android activity and connects it to analytics, in-app payment
 * and sharing. MainActivity builds the game, shows its window, and subscribes to the game's
 * message hub so that level, error and analytics messages become tracker calls. The activity also
 * forwards lifecycle and activity results to the game and its sharing service.
 * AndroidPurchaseService turns a product id and the configured store into a pay code and a channel
 * id, starts a payment, and completes the returned task when the payment callback arrives. The
 * StickmanGame subclass installs that purchase service along with a China sharing service, and
 * AndroidSpinner shows a bare progress-bar dialog.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using DrawAStickman.Core;
using Android.Content;
using Microsoft.Xna.Framework;
using Android.Views;
using DrawAStickman.Core.Json;
using Action = System.Action;
using Exception = System.Exception;
using Environment = Android.OS.Environment;
using Newtonsoft.Json;
using Microsoft.Xna.Framework.Graphics;
using Com.Ixrerex.Securitypay;
using UUID = Java.Util.UUID;
using Android.Runtime;
using Console = System.Console;
using Uri = Android.Net.Uri;
using Com.Google.Analytics.Tracking.Android;
using Android.Util;
using GoogleAnalytics = Com.Google.Analytics.Tracking.Android.GoogleAnalytics;
using Tracker = Com.Google.Analytics.Tracking.Android.Tracker;

namespace DrawAStickman.Droid
{
    /// <summary>
    /// The declared ConfigurationChanges are handled by the running activity instead of recreating
    /// it, so rotation or keyboard changes do not rebuild the game. SingleTask keeps one instance
    /// of the activity.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize,
        Theme = "@style/ResumeTheme", Icon = "@drawable/icon", ScreenOrientation = ScreenOrientation.SensorLandscape, LaunchMode = LaunchMode.SingleTask)]
    public class MainActivity : AndroidGameActivity
    {
        /// <summary>
        /// The game instance, assigned in OnCreate; CleanupMessages and the lifecycle overrides
        /// depend on it.
        /// </summary>
        StickmanGame _game;
        IMessengerHub _messenger;
        AndroidLanguageService _languageService;
        /// <summary>
        /// The analytics tracker fields stay null if setup in OnCreate throws. Each later tracker
        /// call is wrapped in a try so such a failure is swallowed or only logged.
        /// </summary>
        private GoogleAnalytics _googleAnalytics;
        private Tracker _analyticTracker;
        /// <summary>
        /// Receives activity results that the share flow gets back from other activities.
        /// </summary>
        private AndroidSharingService _shareService;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // On this call _game has not been assigned yet, so the null guard in CleanupMessages
            // skips the clearing.
            CleanupMessages();
            // Registered before the rest of the setup, so runtime exceptions raised after this
            // point are reported to the tracker.
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;


            // Analytics setup is best effort: any failure is swallowed so the game still starts
            // without tracking.
            try
            {
                // The package's version name is sent with every tracker hit.
                var appInfo = PackageManager.GetPackageInfo(PackageName, PackageInfoFlags.MetaData);
                _googleAnalytics = GoogleAnalytics.GetInstance(this);
                _analyticTracker = _googleAnalytics.GetTracker("UA-XXXXXXXX-X");
                _analyticTracker.SetAppName("Draw a Stickman: EPIC");
                _analyticTracker.SetAppVersion(appInfo.VersionName);
            }
            catch
            {
            }

            // Game.Activity is set before the game is constructed. The purchase, sharing and exit
            // code below reads the activity through this static.
            Microsoft.Xna.Framework.Game.Activity = this;
            _game = new StickmanGame();
            SetContentView(_game.Window);

            // The language service is cast to the Android type so it can take the generated string
            // resource class. Reflect is then given typeof(Resource.String).
            _languageService = _game.Services.GetService<ILanguageService>() as AndroidLanguageService;
            _languageService.Reflect(typeof(Resource.String));

            _messenger = _game.Services.GetService<IMessengerHub>();
            _shareService = _game.Services.GetService<AndroidSharingService>();

            var purchaseService = _game.Services.GetService<PurchaseService>();
            // This fixes the store value for this build, and it controls the channel id, the exit
            // dialog and the more-games target in AndroidPurchaseService.
            purchaseService.ChineseStore = ChinaMarkets.CHT;
            // Each subscription routes one named channel of GlobalMessage to a tracker method.
            _messenger.Subscribe<GlobalMessage>("level", OnLevelMessage);
            _messenger.Subscribe<GlobalMessage>("error", OnErrorMessage);
            _messenger.Subscribe<GlobalMessage>("analytics", OnAnalyticsMessage);

            // Startup is tracked only after the game has been started with Run.
            _game.Run();

            try
            {
                _analyticTracker.SendView("startup");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports only the exception message. The second argument to SendException is false, and
        /// any failure in reporting is ignored.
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

        /// <summary>
        /// Error messages from the game are reported through the same exception call, using the
        /// event name as the description.
        /// </summary>
        private void OnErrorMessage(GlobalMessage message)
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
            // The spotlight is torn down on every pause. The background-pause UI message is
            // skipped while IsSharing is set, so leaving the activity for a share does not publish
            // that pause.
            _game.DestroySpotLight(false);
            if (!_game.IsSharing)
            {
                _messenger.Publish("ui", new GlobalMessage(this, new GlobalEvent { Type = "ui", Name = "backgroundpause" }));
            }
            // The game-specific pause work runs first, and the base pause runs afterwards.
            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The base resume runs first, then the game's resume. In the Android StickmanGame
            // subclass that resume also runs the share callback.
            _game.OnResume();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            CleanupMessages();
        }

        /// <summary>
        /// Empties the static subscription lists of every message type listed here, so handlers
        /// tied to a destroyed activity are not called again. It does nothing until a game exists.
        /// </summary>
        private void CleanupMessages()
        {
            if (_game != null)
            {
                DrawAStickman.Core.MessengerHub.Subscriptions<EventMessage>.Messages.Clear();
                DrawAStickman.Core.MessengerHub.Subscriptions<GlobalMessage>.Messages.Clear();
                DrawAStickman.Core.MessengerHub.Subscriptions<TriggerMessage>.Messages.Clear();
                DrawAStickman.Core.MessengerHub.Subscriptions<DeleteDrawingMessage>.Messages.Clear();
                DrawAStickman.Core.MessengerHub.Subscriptions<WalkTargetMessage>.Messages.Clear();
                DrawAStickman.Core.MessengerHub.Subscriptions<ItemClickBoundsMessage>.Messages.Clear();
                DrawAStickman.Core.MessengerHub.Subscriptions<EventListMessage>.Messages.Clear();
            }
        }


        /// <summary>
        /// Level changes are tracked as screen views named after the level event. Failures are
        /// written to the console.
        /// </summary>
        private void OnLevelMessage(GlobalMessage message)
        {
            try
            {
                _analyticTracker.SendView(message.Event.Name);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Results are passed on to the sharing service, which matches them by request code.
            _shareService.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Maps analytics event names to tracker events with a value of 1. Purchases paid with
        /// diamonds go under one category, power-up use and real-money purchases go under others,
        /// and unknown names send nothing. For example, "revive5purchased" becomes the "Revive 5"
        /// label with the "Purchased" action.
        /// </summary>
        void OnAnalyticsMessage(GlobalMessage message)
        {
            var category = "Diamonds Spent";
            try
            {
                switch (message.Event.Name)
                {
                    case "armor5purchased":
                        _analyticTracker.TrackEvent(category, "Armor 5", "Purchased", new Java.Lang.Long(1));
                        break;
                    case "armorpurchased":
                        _analyticTracker.TrackEvent(category, "Armor 1", "Purchased", new Java.Lang.Long(1));
                        break;
                    case "revive5purchased":
                        _analyticTracker.TrackEvent(category, "Revive 5", "Purchased", new Java.Lang.Long(1));
                        break;
                    case "revivepurchased":
                        _analyticTracker.TrackEvent(category, "Revive 1", "Purchased", new Java.Lang.Long(1));
                        break;
                    case "colorspurchased":
                        _analyticTracker.TrackEvent(category, "Colors Unlocked", "Purchased", new Java.Lang.Long(1));
                        break;
                    case "hintpurchased":
                        _analyticTracker.TrackEvent(category, "Hint", "Purchased", new Java.Lang.Long(1));
                        break;
                    case "drawlessonpurchased":
                        _analyticTracker.TrackEvent(category, "Drawing Lesson", "Purchased", new Java.Lang.Long(1));
                        break;
                    case "reviveused":
                        _analyticTracker.TrackEvent("Power Up Used", "Revive", "Used", new Java.Lang.Long(1));
                        break;
                    case "armorused":
                        _analyticTracker.TrackEvent("Power Up Used", "Armor", "Used", new Java.Lang.Long(1));
                        break;
                    case "diamonds1500purchased":
                        _analyticTracker.TrackEvent("IAP", "1500 Diamonds", "Purchased", new Java.Lang.Long(1));
                        break;
                    case "diamonds200purchased":
                        _analyticTracker.TrackEvent("IAP", "200 Diamonds", "Purchased", new Java.Lang.Long(1));
                        break;
                    case "diamonds800purchased":
                        _analyticTracker.TrackEvent("IAP", "800 Diamonds", "Purchased", new Java.Lang.Long(1));
                        break;
                    case "cloudpencilpurchased":
                        _analyticTracker.TrackEvent("IAP", "Cloud Pencil", "Purchased", new Java.Lang.Long(1));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Tracker failures here go to the game logger, not the console.
                Logger.Log(ex.ToString());
            }
        }
    }

    /// <summary>
    /// Purchase service wrapping IxreRex services for in-app purchasing
    /// </summary>
    public class AndroidPurchaseService : PurchaseService, IPayCallback, IExitCallback
    {
        /// <summary>
        /// Backs the task returned by the most recent Purchase call. Each new call replaces it, so
        /// only the latest purchase is completed by OnPayCallback.
        /// </summary>
        TaskCompletionSource<bool> _purchaseSource;
        StickmanGame _game;
        public AndroidPurchaseService(StickmanGame game)
            : base(game)
        {
            // The payment library is initialised with the current activity. That is why
            // Game.Activity must be set before this service is created.
            MobilePayer.Init(Microsoft.Xna.Framework.Game.Activity);
            _game = game;
        }


        /// <summary>
        /// This store integration has no restore flow, so callers must not offer one.
        /// </summary>
        public override bool RestorePurchaseSupported
        {
            get { return false; }
        }

        /// <summary>
        /// Returns true only for the CMCC store value, where the payment library shows its own exit
        /// prompt and the answer comes back through IExitCallback. For any other store the caller
        /// handles closing itself.
        /// </summary>
        public override bool ClosePurchaseService()
        {
            if (ChineseStore == ChinaMarkets.CMCC)
            {
                MobilePayer.CmccExit(Microsoft.Xna.Framework.Game.Activity, this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The sound setting is delegated to the payment library's music flag.
        /// </summary>
        public override bool IsSoundEnabled
        {
            get
            {
                return MobilePayer.IsCmccMusicEnabled;
            }
        }

        /// <summary>
        /// Opens a store-specific page or screen. Store values not listed do nothing.
        /// </summary>
        public override void ViewMoreGames()
        {
            switch (ChineseStore)
            {
                case ChinaMarkets.MeltaTo:
                case ChinaMarkets.CHT:
                case ChinaMarkets.Dimension5_Shanghai:
                case ChinaMarkets.Niuwa:
                    var alsaVio = new Intent(Intent.ActionView, Uri.Parse("http://www.games-studio.example/games"));
                    Microsoft.Xna.Framework.Game.Activity.StartActivity(alsaVio);
                    break;
                case ChinaMarkets.Telecom_2Degrees_NZ:
                    var telecom = new Intent(Intent.ActionView, Uri.Parse("http://wapgame.189.cn"));
                    Microsoft.Xna.Framework.Game.Activity.StartActivity(telecom);
                    break;
                case ChinaMarkets.CMCC:
                    MobilePayer.CmccViewMoreGames(Microsoft.Xna.Framework.Game.Activity);
                    break;
            }
        }

        /// <summary>
        /// Builds the payment request from two lookups: the product id gives the pay code, and the
        /// store gives the channel id, with 2000 as the fallback. For example, "revive" under the
        /// CHT store becomes pay code "9" on channel 6000. The returned task finishes only when
        /// OnPayCallback runs.
        /// </summary>
        public override Task Purchase(string id)
        {
            _purchaseSource = new TaskCompletionSource<bool>();

            var payCode = string.Empty;
            var channelId = 0;
            switch (id)
            {
                case "diamonds1":
                    payCode = "6";
                    break;
                case "diamonds2":
                    payCode = "7";
                    break;
                case "diamonds3":
                    payCode = "8";
                    break;
                case "revive":
                    payCode = "9";
                    break;
                case "unlockfullgame":
                    payCode = "5";
                    break;
            }

            switch (ChineseStore)
            {
                case ChinaMarkets.MeltaTo:
                    channelId = 3001;
                    break;
                case ChinaMarkets.CHT:
                    channelId = 6000;
                    break;
                case ChinaMarkets.CMCC:
                    channelId = 4000;
                    break;
                case ChinaMarkets.Telecom_2Degrees_NZ:
                    channelId = 5000;
                    break;
                case ChinaMarkets.Dimension5_Shanghai:
                    channelId = 8000;
                    break;
                default:
                    channelId = 2000;
                    break;
            }


            // A UUID string has the 8-4-4-4-12 hex layout. Keeping the first 17 characters gives
            // eight hex digits, a hyphen, four hex digits, a hyphen and three hex digits, for
            // example "0a1b2c3d-4e5f-6a7b".
            var orderNumber = UUID.RandomUUID().ToString().Substring(0, 17);

            var purchase = new DrawAStickman.Core.Purchase
            {
                PayCode = payCode,
                OrderNumber = orderNumber
            };

            // The purchase goes to the payment library as JSON holding PayCode and OrderNumber.
            // This service is passed in as the callback.
            MobilePayer.Pay(JsonConvert.SerializeObject(purchase), Microsoft.Xna.Framework.Game.Activity, this, channelId);
            return _purchaseSource.Task;
        }

        /// <summary>
        /// A result code of 0 means success, and any other code faults the task with the code and
        /// reason in the message. The Try methods keep a repeated callback from throwing once the
        /// task is done.
        /// </summary>
        public void OnPayCallback(int resultCode, string reason, string traceId)
        {
            if (resultCode == 0)
                _purchaseSource.TrySetResult(true);
            else
                _purchaseSource.TrySetException(new Exception("Error purchasing item: " + resultCode + " " + reason));
        }

        #region IExitCallback implementation

        public void OnCancelExit()
        {
        }

        /// <summary>
        /// Confirming the store's exit prompt closes the game; cancelling it does nothing.
        /// </summary>
        public void OnConfirmExit()
        {
            _game.Exit();
        }

        #endregion
    }


    /// <summary>
    /// A dialog that holds only an indeterminate progress bar. The title and message arguments of
    /// the Show overloads are accepted but not displayed.
    /// </summary>
    public class AndroidSpinner : Dialog
    {
        /// <summary>
        /// Show activity indicator
        /// </summary>
        /// <param name="context">An Android context.</param>
        /// <param name="title">Not shown.</param>
        /// <param name="message">Not shown.</param>
        /// <returns>A new AndroidSpinner object</returns>
        /// <remarks>The new activity indicator is not cancelable. </remarks>
        public static AndroidSpinner Show(Context context, Java.Lang.ICharSequence title, Java.Lang.ICharSequence message)
        {
            return Show(context, title, message, false);
        }

        /// <summary>
        /// Show activity indicator
        /// </summary>
        /// <param name="context">An Android context.</param>
        /// <param name="title">Not shown.</param>
        /// <param name="message">Not shown.</param>
        /// <param name="indeterminate">Not used.</param>
        /// <returns>A new AndroidSpinner object</returns>
        /// <remarks>The new activity indicator is not cancelable. </remarks>
        public static AndroidSpinner Show(Context context, Java.Lang.ICharSequence title,
                Java.Lang.ICharSequence message, bool indeterminate)
        {
            return Show(context, title, message, indeterminate, false, null);
        }

        /// <summary>
        /// Show activity indicator
        /// </summary>
        /// <param name="context">An Android context.</param>
        /// <param name="title">Not shown.</param>
        /// <param name="message">Not shown.</param>
        /// <param name="indeterminate">Not used.</param>
        /// <param name="cancelable">A value indicating whether the new activity 
        ///     indicator should be cancelable</param>
        /// <returns>A new AndroidSpinner object</returns>
        public static AndroidSpinner Show(Context context, Java.Lang.ICharSequence title,
                Java.Lang.ICharSequence message, bool indeterminate, bool cancelable)
        {
            return Show(context, title, message, indeterminate, cancelable, null);
        }

        /// <summary>
        /// Show activity indicator
        /// </summary>
        /// <param name="context">An Android context.</param>
        /// <param name="title">Not shown.</param>
        /// <param name="message">Not shown.</param>
        /// <param name="indeterminate">Not used.</param>
        /// <param name="cancelable">A value indicating whether the new activity 
        ///     indicator should be cancelable</param>
        /// <param name="cancelListener">An Android window DialogInterface.OnCancelListener</param>
        /// <returns>A new AndroidSpinner object</returns>
        public static AndroidSpinner Show(Context context, Java.Lang.ICharSequence title,
                Java.Lang.ICharSequence message, bool indeterminate,
                bool cancelable, IDialogInterfaceOnCancelListener cancelListener)
        {
            // Each shorter overload ends up here with non-cancelable and no listener as defaults.
            // The dialog is shown before it is returned, so callers only need to dismiss it.
            AndroidSpinner dialog = new AndroidSpinner(context);
            dialog.SetCancelable(cancelable);
            dialog.SetOnCancelListener(cancelListener);
            // -2 is the Android WRAP_CONTENT size, so the progress bar keeps its natural size in
            // both directions.
            dialog.AddContentView(new Android.Widget.ProgressBar(context),
                    new Android.Widget.LinearLayout.LayoutParams(-2, -2));
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Constructor of the AndroidSpinner
        /// </summary>
        /// <param name="context">An Android context.</param>
        public AndroidSpinner(Context context)
            : base(context, 2131099652)
        {
        }
    }

    /// <summary>
    /// The Android game adds the store purchase service and the China sharing service on top of the
    /// core game.
    /// </summary>
    public class StickmanGame : DrawAStickman.Core.StickmanGame
    {
        PurchaseService _purchaseService;
        ChinaSharingService _chinaShareService;
        public StickmanGame()
        {
        }

        /// <summary>
        /// Overridden hook that creates both services. Only the purchase service is registered in
        /// Services; the share service is kept in a field for ShareWithChina and OnResume.
        /// </summary>
        protected override void SetPurchaseService()
        {
            _chinaShareService = new ChinaSharingService(this);
            _purchaseService = new AndroidPurchaseService(this);
            Services.AddService(_purchaseService);
        }

        /// <summary>
        /// Sets the spinner flag, runs the China share, and then, whether the share task succeeded
        /// or failed, calls the base implementation on the Android UI thread. ContinueWith may run
        /// on a worker thread, which is why the call is marshalled back.
        /// </summary>
        public override void ShareWithChina(string url, string text, ShareOptions shareOptions)
        {
            _gameDataManager.Spinning = true;
            _chinaShareService.Share(url, text, shareOptions).ContinueWith(t =>
            {
                ((Android.App.Activity) Microsoft.Xna.Framework.Game.Activity).RunOnUiThread(() => base.ShareWithChina(url, text, shareOptions));
            });
        }

        /// <summary>
        /// After the base resume, the share service is told about the resume with code -1, so a
        /// share that never reported back can still be settled.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            _chinaShareService.OnShareCallback( -1, "OnResume" );
        }

    }
}
