/*
 * One purchasable entry in the diamond store carousel. It looks up its Purchase by PurchaseID when
 * content loads, switches to its show state on the "purchasemenu" message, and displays the price
 * in text sprites marked "<purchaseprice>".
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DrawAStickman.Core
{
	public class PurchaseOptionComponent : ElementComponent
	{
		public const string PurchaseOption = "purchaseoption";
		public const string PurchaseMenu = "purchasemenu";

		private readonly PurchaseService _purchaseService;
		public string PurchaseID;
		public Purchase Purchase;

		public PurchaseOptionComponent (Game game) : base(game)
		{
			Messenger.Subscribe<GlobalMessage> (PurchaseMenu, OnPurchaseMenuMessage);
			_purchaseService = game.Services.GetService<PurchaseService> ();
		}

		protected override void LoadContent ()
		{
			base.LoadContent ();
			// PurchaseID must be set before content loads; an unknown ID leaves Purchase null.
			GameDataManager.InAppPurchases.TryGetValue (PurchaseID, out Purchase);
		}

		private void OnPurchaseMenuMessage(GlobalMessage message)
		{
			string eventName = message.Event.Name;
			switch (eventName)
			{
			// Matches the event name exactly as spelled here.
			case "showpuchaseoptions":
				SetState ("show");
				break;
			}
		}

		/// <summary>
		/// Switches to any of this element's states named by the event, unless that state is
		/// already current.
		/// </summary>
		protected override void OnStateMessage (GlobalMessage message)
		{
			string eventName = message.Event.Name;

			if (Element != null)
			{
				var listState = Element.States.FirstOrDefault (s => s.Name == eventName);

				if (listState != null && listState != CurrentState)
				{
					SetState (listState);
				}
			}
		}

		public override void CreateSprites (DrawAStickman.Core.Json.Sprite sprite)
		{
			sprite.MaxFrame = _stateComponent.State.MaxFrame;

			switch (sprite.Type)
			{
			case "text":
				var text = new TextComponent (Game){ Element = this.Element, Sprite = sprite };
				_stateComponent.Sprites.Add (text);
				text.Initialize ();

				// Only a text equal to the whole placeholder is replaced.
				if (sprite.Text == "<purchaseprice>")
				{
					text.SetText (Purchase.Price);
				}
				break;
			default:
				var spriteComponent = new SpriteComponent (Game){ Element = this.Element, Sprite = sprite };
				_stateComponent.Sprites.Add (spriteComponent);
				spriteComponent.Initialize ();
				break;
			}

		}

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			Messenger.Unsubscribe<GlobalMessage> (PurchaseMenu, OnPurchaseMenuMessage);
		}

	}
}
