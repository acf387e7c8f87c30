/*
 * Diamond store built on the carousel, with one PurchaseOptionComponent per coin purchase ID,
 * opened and closed through "purchase" channel messages. The three ways of opening differ only in
 * header text and in the NotEnoughMode and FromPowerUp flags. Those flags decide whether a
 * "buythis" message closes the store and returns to the power-up flow.
 * GameDataManager.DiamondStoreVisible blocks opening twice and stays true until the hide timer
 * finishes.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DrawAStickman.Core
{
	public class StoreScreenComponent : CarouselGroup
	{

		/// <summary>
		/// True when opened because diamonds ran short.
		/// </summary>
		private bool NotEnoughMode = false;
		/// <summary>
		/// True when opened from the power-up flow.
		/// </summary>
		private bool FromPowerUp = false;

		private string _notEnoughDiamonds;
		private string _purchaseDiamonds;


		public StoreScreenComponent (Game game) : base(game)
		{
			_messenger.Subscribe<GlobalMessage> ("purchase", OnPurchaseMessage);
			_notEnoughDiamonds = _languageService.GetString ("buy_diamonds_notenough");
			_purchaseDiamonds = _languageService.GetString ("buy_diamonds_title");
		}

		protected override void SetupCarouselItems()
		{
			int i = 0;
			DrawAStickman.Core.Json.Element element;
			foreach (var p in PurchaseIDs.CoinPurchases)
			{
				element = _loader.LoadElement ("inapp_item");
				element.Name = p;
				// Items are centred horizontally and stacked with the same 10 scaled pixel gap the
				// carousel adds for _spacing.
				element.X = element.StartX = Utility.CenterByX (-element.Width.GetValueOrDefault () / 2f);
				element.Y = element.StartY = i * (element.Height + (10f * Screen.Scale));
				element.ScaleX = element.ScaleY = 1f;
				element.UIElement = true;
				// PurchaseID is set before Initialize so the option can find its purchase when
				// loading.
				var option = new PurchaseOptionComponent (Game){ Element = element , PurchaseID = p};
				option.Initialize ();
				_carouselItems.Add (option);
				i++;
			}
		}

		public void OnPurchaseMessage(GlobalMessage message)
		{
			var eventName = message.Event.Name;
			switch (eventName)
			{
			case "buythis":
				// In either not-enough mode the store closes; when it was opened from a power-up,
				// it also asks for the last power-up screen.
				if (NotEnoughMode)
				{
					Hide ();
					if (FromPowerUp)
					{
						PublishGlobalEvent ("powerup", "showlast");
					}
				}
				break;
			case "showfrompowerup":
				ShowFromPowerUp ();
				break;
			case "shownodiamonds":
				ShowNoDiamonds ();
				break;
			case "showpurchases":
				Show ();
				break;
			case "hidepurchases":
				Hide ();
				break;
			}
		}

		public override void Show()
		{
			if (!_gameDataManager.DiamondStoreVisible)
			{
				base.Show ();
				PublishGlobalEvent ("analytics", "diamondstoreshown");
				NotEnoughMode = false;
				FromPowerUp = false;
				_header.SetText (_purchaseDiamonds);
				// Marks the store visible so a second show request is ignored until HideFinished.
				_gameDataManager.DiamondStoreVisible = true;
				foreach (var element in _carouselItems)
				{
					element.SetState ("show");
				}
			}
		}

		public void ShowNoDiamonds()
		{
			if (!_gameDataManager.DiamondStoreVisible)
			{
				base.Show ();
				NotEnoughMode = true;
				FromPowerUp = false;
				_header.SetText (_notEnoughDiamonds);
				_gameDataManager.DiamondStoreVisible = true;
				foreach (var element in _carouselItems)
				{
					element.SetState ("show");
				}
			}
		}

		public void ShowFromPowerUp()
		{
			if (!_gameDataManager.DiamondStoreVisible)
			{
				base.Show ();
				NotEnoughMode = true;
				FromPowerUp = true;
				_header.SetText (_notEnoughDiamonds);
				_gameDataManager.DiamondStoreVisible = true;
				foreach (var element in _carouselItems)
				{
					element.SetState ("show");
				}
			}
		}

		public override void Hide()
		{
			// Only items still enabled play their hide state; the flags and visibility reset in
			// HideFinished after the timer.
			if(_gameDataManager.DiamondStoreVisible) {
				base.Hide ();
				foreach (var item in _carouselItems)
				{
					if (item.Enabled)
					{
						item.SetState ("hide");
					}
				}
			}
		}

		protected override void HideFinished ()
		{
			NotEnoughMode = false;
			FromPowerUp = false;
			base.HideFinished ();
			_gameDataManager.DiamondStoreVisible = false;
		}

		protected override void Dispose(bool disposing)
		{
			_messenger.Unsubscribe<GlobalMessage> ("purchase", OnPurchaseMessage);
			base.Dispose (disposing);
		}

	}
}
