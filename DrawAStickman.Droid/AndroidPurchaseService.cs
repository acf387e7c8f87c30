/*
 * Handles in-app purchases, store exit and more-games links through MobilePayer, picking pay codes
 * and channels from ChineseStore. Purchase builds a Purchase record and logs a charge request. It
 * then hands the record to MobilePayer as JSON and returns a task that stays pending until
 * MobilePayer calls OnPayCallback. That callback reads the shared _purchase and _purchaseSource
 * fields, so it completes only the most recent Purchase call. The exit prompt ends in
 * OnConfirmExit or OnCancelExit.
 */
using System;
using System.Threading.Tasks;
using Com.Ixrerex.Securitypay;
using DrawAStickman.Core;
using Microsoft.Xna.Framework;
using Android.App;
using Newtonsoft.Json;
using Com.Google.Analytics.Tracking.Android;
using TalkingGame;

namespace DrawAStickman.Droid
{
    public class AndroidPurchaseService : PurchaseService, IPayCallback, IExitCallback
    {
        /// <summary>
        /// Micro-units per currency unit, so a price of 4 becomes 4,000,000 in PriceAsMicro.
        /// </summary>
        private const long MICROS = 1000000;

        private TaskCompletionSource<bool> _purchaseSource;
        private StickmanGame _game;
        private Purchase _purchase;

        /// <summary>
        /// MobilePayer.Init reads Game.Activity, so it must already be set; MainActivity.OnCreate
        /// assigns it before building the game.
        /// </summary>
        public AndroidPurchaseService(StickmanGame game) : base(game)
		{
            MobilePayer.Init (Game.Activity as Activity);
            _game = game;
        }

        public override bool RestorePurchaseSupported
        {
            get { return false; }
        }

        /// <summary>
        /// Returns true only for GameHall, where MobilePayer shows its own exit prompt and answers
        /// through OnConfirmExit or OnCancelExit; every other store gets false.
        /// </summary>
        public override bool ClosePurchaseService()
        {
            switch (ChineseStore)
            {
                case ChinaMarkets.GameHall:
                    MobilePayer.CmccExit(Game.Activity as Activity, this);
                    return true;
                default:
                    return false;
            }
        }

        public override bool IsSoundEnabled
        {
            get { 
                return MobilePayer.IsCmccMusicEnabled;
            }
        }

        public override void ViewMoreGames()
        {
            // Four stores open a web page in the browser, ChinaTelecom opens its own page,
            // GameHall goes through MobilePayer, and any other store does nothing.
            switch (ChineseStore)
            {
                case ChinaMarkets.ChinaUnicom:
                case ChinaMarkets.MobileMarket:
                case ChinaMarkets.C360:
                case ChinaMarkets.ChinaUnicomBB:
                    var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse("http://www.stickman-studio.example/games"));
                    Game.Activity.StartActivity(intent);
                    break;
                case ChinaMarkets.ChinaTelecom:
                    var intentTel = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse("http://wapgame.189.cn"));
                    Game.Activity.StartActivity(intentTel);
                    break;
                case ChinaMarkets.GameHall:
                    MobilePayer.CmccViewMoreGames(Game.Activity as Activity);
                    break;
            }
        }

        public override Task Purchase(string id)
        {
            // Replaced on every call; OnPayCallback completes whichever source is current when
            // MobilePayer answers.
            _purchaseSource = new TaskCompletionSource<bool>();
            
            int channel = 0;
            string payId = string.Empty;
            var priceMicroDiamonds = 0;
            var priceMicroPaypal = 0;
            // Unknown ids keep an empty pay code and zero prices. The paypal-named value is the
            // charge in whole currency units and the diamonds value is the virtual currency
            // granted, so diamonds1 charges 2 for 200 diamonds.
            switch (id)
            {
                case "unlockfullgame":
                    payId = "5";
                    priceMicroPaypal = 4;
                    break;
				case "diamonds1":
					payId = "6";
					priceMicroDiamonds = 200;
					priceMicroPaypal = 2;
					break;
				case "diamonds2":
					payId = "7";
					priceMicroDiamonds = 800;
					priceMicroPaypal = 6;
					break;
				case "diamonds3":
					payId = "8";
					priceMicroDiamonds = 1500;
					priceMicroPaypal = 10;
					break;
                case "revive":
					payId = "9";
					priceMicroPaypal = 1;
                    break;
            }

            // C360 and any unlisted store fall to the default channel, 2000.
            switch (ChineseStore)
            {
                case ChinaMarkets.ChinaUnicom:
                    channel = 3001;
                    break;
                case ChinaMarkets.MobileMarket:
                    channel = 6000;
                    break;
                case ChinaMarkets.GameHall:
                    channel = 4000;
                    break;
                case ChinaMarkets.ChinaTelecom:
                    channel = 5000;
                    break;
                case ChinaMarkets.ChinaUnicomBB:
                    channel = 8000;
                    break;
                default:
                    channel = 2000;
                    break;
            }
        
            // The first 17 characters of the 36-character UUID string form the order number, which
            // also keys the charge-success report.
            var orderNumber = Java.Util.UUID.RandomUUID().ToString().Substring(0, 17);
            _purchase = new Purchase()
            {
                PayCode = payId,
                OrderNumber = orderNumber,
                PriceAsMicro = priceMicroPaypal * MICROS,
                Title = id
            };

		    // Logs the charge before paying, with amount, CNY, diamonds and a source tag; for
		    // example, diamonds2 under GameHall reports 6 CNY, 800 diamonds and "TW-4000".
		    TDGAVirtualCurrency.OnChargeRequest(_purchase.OrderNumber, _purchase.PayCode, (double)priceMicroPaypal, "CNY", (double)priceMicroDiamonds, "TW-" + channel);
            // MobilePayer reports back to this object, and the returned task settles only there.
            MobilePayer.Pay (
                JsonConvert.SerializeObject(_purchase),
                Game.Activity as Activity,
                this,
                channel
            );

            return _purchaseSource.Task;
        }

        public void OnPayCallback(int resultCode, string reason, string traceId)
        {
            // A result code of zero means success.
            if (resultCode == 0)
            {
                // Any exception from the analytics steps is swallowed, so a paid purchase still
                // completes the task with true.
                try
                {
                    if (_purchase != null)
                    {
                        var tracker = _game.Services.GetService<Tracker>();
						// Revenue is PriceAsMicro, so unlockfullgame records 4,000,000 micros; tax
						// and shipping are zero and the single item has quantity 1.
						var trans = new Transaction.Builder (_purchase.OrderNumber, _purchase.PriceAsMicro)
							.SetCurrencyCode ("CNY")
							.SetAffiliation ("In-App Store")
							.SetTotalTaxInMicros (0)
							.SetShippingCostInMicros (0)	
							.Build ();	
						var item = new global::Com.Google.Analytics.Tracking.Android.Transaction.Item.Builder (_purchase.PayCode, _purchase.Title, _purchase.PriceAsMicro, 1)
							.SetProductCategory ("IAPs")
							.Build ();
						trans.AddItem (item);

                        var gameData = _game.Services.GetService<GameDataManager>();
						// Marks the player as paid and sets custom dimension 1 only on the first
						// successful purchase.
						if (!gameData.GameData.PaidUser)
						{
							gameData.GameData.PaidUser = true;
							tracker.SetCustomDimension (1, "Paid");
						}

						tracker.TrackTransaction (trans);

                        TDGAVirtualCurrency.OnChargeSuccess(_purchase.OrderNumber);
                    }
                }
                catch
                {
                }

                // TrySetResult does nothing if this source has already completed.
                _purchaseSource.TrySetResult(true);
            }
            else
            {
                // A failure faults the task with the code and reason in its message, so callers
                // awaiting it see an exception.
                _purchaseSource.TrySetException(new Exception("Error purchasing item: " + resultCode + " " + reason));
            }
        }

        public void OnCancelExit()
        {
        }

        /// <summary>
        /// Reached after the user confirms the MobilePayer exit prompt opened by
        /// ClosePurchaseService.
        /// </summary>
        public void OnConfirmExit()
        {
            _game.Exit();
        }
        
    }
}
