/*
 * Drives a hint book overlay for the current level through named states on the element. Messages
 * on the "hintmenu" and "ui" channels arrive through the constructor's subscriptions, which
 * Dispose removes again. LoadContent reads the level and save data to pick the starting state and
 * the panel count, from which the page count follows. Page changes update _page and then set a
 * state, and CreateSprites reads _page to decide which panels, arrows and hint text sprites to
 * build. ApplyNewState keeps InUse in step with the open and close states.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.InteropServices;
using System.Linq;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework.Media;

namespace DrawAStickman.Core
{
	public class HintMenuComponent:ElementComponent
	{
		private const string _idle = "idle";
		private const string _left = "left";
		private const string _right = "right";
		private const string _selected = "selected";
		private const string _exit1 = "exit1";
		private const string _panel1 = "panel1";
		private const string _panel2 = "panel2";
		private const string _panel3 = "panel3";
		private const string _panel4 = "panel4";

		private string _level;
		private string _tab;
		/// <summary>
		/// One-based; each page before the last holds up to four panels, and the last page holds
		/// the level hint text.
		/// </summary>
		private int _page;
		private int _panels;
		/// <summary>
		/// Always one more than the pages needed for the panels, at four panels per page.
		/// </summary>
		private int _pages;
		/// <summary>
		/// True while the hint book or purchase menu is open.
		/// </summary>
		public bool InUse;

		public HintMenuComponent (Game game) : base(game)
		{
			
			Messenger.Subscribe<GlobalMessage>("hintmenu", OnHintMenuMessage);
			Messenger.Subscribe<GlobalMessage>("ui", OnUIMessage);

		}

		protected override void LoadContent()
		{
			base.LoadContent ();
			_level = Level.Name;
			_tab = _exit1;
			_page = 1;

			// A level not listed here leaves _panels at its previous value, 0 on a first load,
			// which gives a single text page.
			switch (_level) {
			case "firelevel":
				if (!GameDataManager.GameData.Tutorial1Complete)
					{
						// Tutorial levels keep the hint icon hidden until their tutorial is marked
						// complete.
						SetState ("hidden", false);
					}
				_panels = 3;
				break;
			case "bridgelevel":
				if (!GameDataManager.GameData.Tutorial2Complete)
				{
						SetState ("hidden", false);
				}
				_panels = 3;
				break;
			case "cloudlevel":
				if (!GameDataManager.GameData.HintsPurchased.Contains(_level))
				{
					// Until the cloud level hint is owned, the component starts in its tutorial
					// state.
					SetState ("level3tutorial", false);
				}
				_panels = 4;
				break;
			case "lavalevel":
				_panels = 3;
				break;
			case "beeslevel":
				_panels = 5;
				break;
			 case "bucketlevel":
			 case "dragonlevel":
			 case "trolllevel":
			 case "cannonlevel":
			 case "winduplevel":
			 case "docklevel":
				_panels = 4;
				break;

			case "spookylevel":
			case "bosslevel":
				_panels = 8;
				break;
			}
			// Worked example: 3 panels gives 1 + 1 = 2 pages, 5 panels gives 2 + 1 = 3, and 8
			// panels gives 2 + 1 = 3.
			_pages = (int)Math.Ceiling ((_panels / (float)4)) + 1;

			if ((GameDataManager.CurrentLevel == "firelevel" && !GameDataManager.GameData.Tutorial1Complete) ||
				(GameDataManager.CurrentLevel == "bridgelevel" && !GameDataManager.GameData.Tutorial2Complete))
			{
				SetState("hidden",false);
			}
		}

		public void OnHintMenuMessage (GlobalMessage message)
		{
			var eventName = message.Event.Name;
			switch (eventName) {
			case "show":
				Show ();
				break;
			case "hide":
				Hide ();
				break;
			// _page is changed before SetState, so sprites created for the new state use the new
			// page.
			case _left:
				_page--;
				SetState (_left, false);
				break;
			case _right:
				_page++;
				SetState (_right, false);
				break;
			case "givecloudhint":
				// The free cloud hint is recorded only once, then saved.
				if (!GameDataManager.GameData.HintsPurchased.Contains ("cloudlevel")) {
					GameDataManager.GameData.HintsPurchased.Add ("cloudlevel");
					PublishGlobalEvent ("state", "sidebar");
					SetState ("showhintbook", false);
					GameDataManager.SaveGame();
				}
				break;
			case "buyhint":
				// A false result from PurchaseHint shows the not-enough-diamonds prompt instead of
				// the book.
				if (GameDataManager.PurchaseHint (Level.Name)) {
					SetState ("showhintbook", false);
				} else {
					PublishGlobalEvent ("purchase", "shownodiamonds");
				}

				break;
			case "hinticonpressed":

				// Fire and bridge level hints are free; other levels open the purchase menu until
				// their hint is bought.
				if ((Level.Name == "firelevel" || Level.Name == "bridgelevel" || GameDataManager.GameData.HintsPurchased.Contains (Level.Name)) == false) {
					SetState ("hintmenu", false);
				} else {
					SetState ("showhintbook", false);
					PublishGlobalEvent ("analytics", "hintbookshown");
				}

				break;
			}
		}

		public override void CreateSprites (Json.Sprite sprite)
		{
			// Each sprite takes its frame count from the state it is built for.
			sprite.MaxFrame = _stateComponent.State.MaxFrame;
			SpriteComponent spriteComponent = null;

			switch (sprite.Type) {
			case "textbackground":
				// The text background exists only on the last page; it then falls through to the
				// default sprite creation.
				if (_page != _pages)
					break;
				goto default;
			case "text":
				// The level hint text is skipped except on the last page, while other text is
				// always built.
				if (sprite.Text == "<levelhint>" && _page != _pages)
					return;
				
				spriteComponent = new TextComponent (Game) {
					Element = Element,
					Sprite = sprite
				};
				break;
			case "left":
				// The arrows are built only when a page exists in that direction, which keeps
				// _page between 1 and _pages.
				if (_page > 1)
					spriteComponent = new SpriteComponent (Game) {
						Element = Element,
						Sprite = sprite
					};
				break;
			case "right":
				if (_page < _pages)
					spriteComponent = new SpriteComponent (Game) {
						Element = Element,
						Sprite = sprite
					};
				break;
			case "panel1":
				spriteComponent = GetPanelSprite (1, sprite);
				break;
			case "panel2":
				spriteComponent = GetPanelSprite (2, sprite);
				break;
			case "panel3":
				spriteComponent = GetPanelSprite (3, sprite);
				break;
			case "panel4":
				spriteComponent = GetPanelSprite (4, sprite);
				break;
			default:
				// The hand sprite becomes a spotlight and sets _hasSpotLight.
				if (sprite.Name == "hint_hand") {
					_hasSpotLight = true;
					spriteComponent = new SpotLightComponent (Game) {
						Element = Element,
						Sprite = sprite
					};
				} else {
					spriteComponent = new SpriteComponent (Game) {
						Element = Element,
						Sprite = sprite
					};
				}
					
				break;
			}

			// A null component means the sprite was filtered out for this page.
			if (spriteComponent != null) {
				_stateComponent.Sprites.Add (spriteComponent);
				spriteComponent.Initialize ();
			}

		}

		protected override void ApplyNewState ()
		{
			if (_newState.Name == "showhintbook" ||
				_newState.Name == "hinticonpressedtutorial" ||
				_newState.Name == "hintmenu") {
				InUse = true;
			} else if (_newState.Name == "hintbookclose" ||
				_newState.Name == "hintmenuclose") {
				InUse = false;
			}
			base.ApplyNewState ();
		}

		/// <summary>
		/// Gets the panel sprite.
		/// </summary>
		/// <returns>The panel sprite.</returns>
		/// <param name="panel">Panel.</param>
		/// <param name="sprite">Sprite.</param>
		public SpriteComponent GetPanelSprite (int panel, Json.Sprite sprite)
		{
			// Worked example: panel 1 on page 2 gives 1 + 4 = 5; with 5 panels that one is shown
			// and panels 2 to 4 (6 to 8) return null.
			var panelNo = panel + ((_page - 1) * 4);

			if (panelNo > _panels)
				return null;

			var spriteClone = sprite.Clone ();
			// Worked example: "hint_cloudlevel_exit1_2".
			spriteClone.Name = "hint_" + _level + "_" + _tab + "_" + panelNo;
			var spriteComponent = new SpriteComponent (Game) {
				Element = Element,
				Sprite = spriteClone
			};

			return spriteComponent;

		}

		public void Show ()
		{
			// Only a hidden icon is brought back, so an open book is left as it is.
			if (IsState ("hidden") || IsState ("hidehinticon")) {
				SetState ("showhinticon", false);
				InUse = false;
			}

		}

		public void Hide ()
		{
			// The "hidden" state is not replaced by "hidehinticon".
			if (!IsState ("hidden")) {
				SetState ("hidehinticon", false);
			}

		}

		protected override void OnUIMessage (GlobalMessage message)
		{
			// No state change is possible without an element.
			if (Element == null)
				return;

			var eventName = message.Event.Name;

			switch (eventName) {
			case "pause":
			case "pausenomute":

				Hide (); 
				break;
			case "unpause":
				Show ();
				break;
			}
		}

		protected override void OnStateMessage (GlobalMessage message)
		{
			var eventName = message.Event.Name;

			var pencil = message.Sender as PencilComponent;

			switch (eventName) {
			case "level1tutorialend":
				SetState ("hidden", false);
				break;
			}

			if (eventName == "drawstart" ||
			    eventName == "stickmandrawstart" ||
			    eventName == "level1tutorialdrawstart" ||
			    eventName == "level2tutorialdrawstart") {
				// A draw start with no pencil sender counts as the stickman pencil.
				if (pencil == null) {
					
					_currentPencil = "stickman";
				} else {
					// An armor pencil returns early, which also skips the state matching below.
					if (pencil.Type == "armor")
						return;
					
					_currentPencil = pencil.Type;
				}
				if (_stateComponent != null) {
					_stateComponent.CurrentPencil = _currentPencil;
				}
			}

			if (Element != null) {
				// Any element state named after the event becomes current, unless it is current
				// already.
				var elementState = Element.States.FirstOrDefault (s => s.Name == eventName);

				if (elementState != null && elementState != CurrentState) {
					SetState (elementState, false);
				}
			}
		}

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);

			// These pair with the subscriptions in the constructor.
			Messenger.Unsubscribe<GlobalMessage>("hintmenu", OnHintMenuMessage);
			Messenger.Unsubscribe<GlobalMessage>("ui", OnUIMessage);
		}
		}
}
