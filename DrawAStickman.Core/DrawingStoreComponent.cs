/*
 * Shows lesson packs two per page in a state-driven panel and lets the player open owned packs or
 * buy others. Messages on the "drawingstore" channel change the page, record the clicked pack in
 * _selectedPack, switch states or start a purchase. CreateSprites then decides, per JSON sprite,
 * whether and how to build it from PackMod, ownership in GameData.DrawPacksOwned and the selected
 * pack. Show and Hide move between the hidden, appear and close states, and entering hidden again
 * unpauses the UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DrawAStickman.Core
{
	public class DrawingStoreComponent : ElementComponent
	{

		/// <summary>
		/// One-based page number; left and right messages step it.
		/// </summary>
		private int _page = 1;
		private int _pages = 1;

		/// <summary>
		/// One-based pack chosen by a pack click; it stays 0 until one is clicked.
		/// </summary>
		private int _selectedPack = 0;

		private int _totalPacks = Constants.LessonsInPacks.Length;

		/// <summary>
		/// Offset of the current page's first pack: page 1 gives 0 (packs 1 and 2), and page 2
		/// gives 2 (packs 3 and 4).
		/// </summary>
		public int PackMod
		{
			get { return (_page - 1) * 2; }
		}

		private ILanguageService _languageService;

		public bool InUse = false;


		public DrawingStoreComponent (Game game) : base(game)
		{
			_languageService = game.Services.GetService<ILanguageService> ();
			Messenger.Subscribe<GlobalMessage> ("drawingstore", OnDrawingStoreMessage);
		}

		protected override void LoadContent ()
		{
			// Set before base loading so the panel starts hidden.
			Element.StartState = "hidden";
			base.LoadContent ();
		}

		/// <summary>
		/// Builds a component for one JSON sprite, or none; sprites typed lesson1, lesson2 and so
		/// on become thumbnails of the selected pack.
		/// </summary>
		public override void CreateSprites(DrawAStickman.Core.Json.Sprite sprite)
		{
			sprite.MaxFrame = _stateComponent.State.MaxFrame;
			SpriteComponent spriteComp = null;

			if (sprite.Type.StartsWith ("lesson"))
			{
				spriteComp = GetLessonSprite (sprite);
			}
			else
			{
				switch (sprite.Type)
				{
				case "text":
					switch (sprite.Text)
					{
					case "pack1text":
						spriteComp = new TextComponent (Game){ Element = this.Element, Sprite = sprite , InitialText = _languageService.GetString ("lessonpackname" + (1 + PackMod))};
						break;
					case "pack2text":
						// The second slot stays empty when its pack doesn't exist; with three
						// packs on page 2, 2 + 2 = 4 > 3.
						if (PackMod + 2 > _totalPacks)
						{
							break;
						}
						spriteComp = new TextComponent (Game){ Element = this.Element, Sprite = sprite , InitialText = _languageService.GetString ("lessonpackname" + (2 + PackMod))};
						break;
					case "pack1price":
						// Price text is left out for an owned pack or one without a price entry;
						// prices are indexed from zero, so pack PackMod + 1 reads index PackMod.
						if (GameDataManager.GameData.DrawPacksOwned.Contains (PackMod + 1) || PackMod >= Constants.LessonsPackPrices.Length)
						{
							break;
						}
						spriteComp = new TextComponent (Game) {Element = this.Element, Sprite = sprite, InitialText = Constants.LessonsPackPrices [PackMod].ToString()};
						break;
					case "pack2price":
						if (GameDataManager.GameData.DrawPacksOwned.Contains (PackMod + 2) || PackMod + 1 >= Constants.LessonsPackPrices.Length)
						{
							break;
						}
						spriteComp = new TextComponent (Game) {Element = this.Element, Sprite = sprite, InitialText = Constants.LessonsPackPrices [PackMod + 1].ToString()};
						break;
					default:
						spriteComp = new TextComponent (Game){ Element = this.Element, Sprite = sprite };
						break;
					}
					break;
				case "left":
					if (_page > _pages)
					{
						spriteComp = new SpriteComponent (Game){ Element = this.Element, Sprite = sprite };
					}
					break;
				case "right":
					// The right arrow appears only while a later page exists.
					if (_page < _pages)
					{
						spriteComp = new SpriteComponent (Game){ Element = this.Element, Sprite = sprite };
					}
					break;
				case "pack1price":
					if (!GameDataManager.GameData.DrawPacksOwned.Contains (PackMod + 1))
					{
						spriteComp = new SpriteComponent (Game){ Element = this.Element, Sprite = sprite };
					}
					break;
				case "pack2price":
					if (!(PackMod + 2 > _totalPacks || GameDataManager.GameData.DrawPacksOwned.Contains (PackMod + 2)))
					{
						spriteComp = new SpriteComponent (Game){ Element = this.Element, Sprite = sprite };
					}
					break;
				case "pack1":
					spriteComp = GetPackSprite (sprite, 1 + PackMod);
					break;
				case "pack2":
					if (PackMod + 2 > _totalPacks)
					{
						break;
					}
					spriteComp = GetPackSprite (sprite, 2 + PackMod);
					break;
				default:
					spriteComp = new SpriteComponent (Game){ Element = this.Element, Sprite = sprite };
					break;
				}
			}

			// A null component means the sprite is not shown in this state.
			if (spriteComp != null)
			{
				_stateComponent.Sprites.Add (spriteComp);
				spriteComp.Initialize ();
			}

			// Fills in the selected pack's price, so pack 2 reads LessonsPackPrices[1].
			if (spriteComp is TextComponent && (spriteComp as TextComponent).DrawText.Contains ("<packprice>") && _selectedPack - 1 < Constants.LessonsPackPrices.Length)
			{
				var text = (spriteComp as TextComponent);
				text.SetText (text.DrawText.Replace ("<packprice>", Constants.LessonsPackPrices[_selectedPack - 1].ToString ()));
			}
				
		}

		public SpriteComponent GetLessonSprite(DrawAStickman.Core.Json.Sprite sprite)
		{
			int lessonIndex = 0;
			// Remove(0, 6) strips the six-letter "lesson" prefix and leaves the one-based lesson
			// number. An unparsable number, no selected pack, or a number beyond the pack's lesson
			// list yields no sprite.
			if (!int.TryParse (sprite.Type.Remove (0, 6), out lessonIndex) || _selectedPack <= 0 || _selectedPack > _totalPacks || lessonIndex <= 0 || lessonIndex > Constants.LessonsInPacks[_selectedPack - 1].Length)
			{
				return null;
			}

			string lesson = Constants.LessonsInPacks [_selectedPack - 1] [lessonIndex - 1];
			var newSprite = sprite.Clone ();
			// Pack 2 with a lesson entry "x" names the thumbnail drawpack2_x_thumb; the name is
			// set on the clone rather than on sprite.
			newSprite.Name = "drawpack" + _selectedPack + "_" + lesson + "_thumb";
			var spriteComponent = new SpriteComponent (Game){ Element = this.Element, Sprite = newSprite };
			spriteComponent.OnClickAction = OnLessonClicked;

			return spriteComponent;
		}

		public void OnLessonClicked(SpriteComponent sender)
		{
			var lessonIndex = 0;
			if (int.TryParse (sender.Sprite.Type.Remove (0, 6), out lessonIndex))
			{
				// Hides the store and announces the lesson as pack and number, such as
				// "lesson2.3".
				Hide ();
				PublishGlobalEvent ("drawinglesson", "lesson" + _selectedPack + "." + lessonIndex);
			}
		}

		public SpriteComponent GetPackSprite(DrawAStickman.Core.Json.Sprite sprite, int pack)
		{
			// Packs past the last one get no thumbnail; the others are named like drawpack3_thumb.
			if (pack > _totalPacks)
			{
				return null;
			}

			var newSprite = sprite.Clone ();
			newSprite.Name = "drawpack" + pack + "_thumb";
			var spriteComponent = new SpriteComponent (Game){ Element = this.Element, Sprite = newSprite };
			return spriteComponent;
		}

		public void OnDrawingStoreMessage(GlobalMessage message)
		{
			string eventName = message.Event.Name;

			switch (eventName)
			{
			case "show":
				Show ();
				break;
			case "hide":
				Hide ();
				break;
			case "left":
				// _page changes before the state switch, so anything reading PackMod afterwards
				// sees the new page.
				_page--;
				SetState ("left");
				break;
			case "right":
				_page++;
				SetState ("right");
				break;
			case "pack1clicked":
				{
					// Remembers the pack for lesson sprites and the purchase, then opens its
					// lessons if it is owned or the buy screen if not.
					_selectedPack = 1 + PackMod;
					if (GameDataManager.GameData.DrawPacksOwned.Contains (1 + PackMod))
					{
						SetState ("drawinglessons");
					}
					else
					{
						SetState ("buyscreen");
					}
				}
				break;
			case "pack2clicked":
				{
					_selectedPack = 2 + PackMod;
					if (GameDataManager.GameData.DrawPacksOwned.Contains (2 + PackMod))
					{
						SetState ("drawinglessons");
					}
					else
					{
						SetState ("buyscreen");
					}
				}
				break;
			case "purchaseselected":
				PurchaseSelectedPack ();
				break;
			}
		}

		public void Show()
		{
			// Only a hidden panel can appear; opening it pauses the UI and marks the panel in use.
			if (IsState ("hidden"))
			{
				SetState ("appear");
				PublishGlobalEvent ("ui", "pause");
				InUse = true;
			}
		}

		public void Hide()
		{
			if (!IsState ("hidden"))
			{
				// Closing plays the close state; the unpause waits until the hidden state is
				// applied.
				SetState ("close");
			}
		}

		protected override void ApplyNewState ()
		{
			// The CurrentState check keeps the initial switch to hidden from sending an unpause.
			if (CurrentState != null && _newState.Name == "hidden")
			{
				PublishGlobalEvent ("ui", "unpause");
				InUse = false;
			}
			base.ApplyNewState ();
		}

		protected override void OnStateMessage (GlobalMessage message)
		{
			string eventName = message.Event.Name;
			PencilComponent pencilComponent = message.Sender as PencilComponent;

			switch (eventName)
			{
			case "drawstart":
			case "stickmandrawstart":
			case "level1tutorialdrawstart":
			case "level2tutorialdrawstart":
				// Draw-start events record the pencil type, counting a sender that is not a pencil
				// as "stickman"; an armor pencil ends handling of the message entirely.
				if (pencilComponent == null)
				{
					_currentPencil = "stickman";
				}
				else if (pencilComponent.Type != "armor")
				{
					_currentPencil = pencilComponent.Type;
				}
				else
				{
					return;
				}

				if (_stateComponent != null)
				{
					_stateComponent.CurrentPencil = _currentPencil;
				}
				break;
			}

			// Any event named like one of this element's states switches to that state unless it
			// is already current.
			if (Element != null)
			{
				var listState = Element.States.FirstOrDefault (s => s.Name == eventName);

				if (listState != null && listState != CurrentState)
				{
					SetState (listState);
				}
			}
		}

		private void PurchaseSelectedPack()
		{
			if (GameDataManager.PurchaseLessonPack (_selectedPack))
			{
				SetState ("drawinglessons");
			}
			else
			{
				// On a failed purchase the purchase channel is asked to show the
				// not-enough-diamonds store.
				PublishGlobalEvent ("purchase", "shownodiamonds");
			}
		}

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			Messenger.Unsubscribe<GlobalMessage> ("drawingstore", OnDrawingStoreMessage);
		}

	}
}
