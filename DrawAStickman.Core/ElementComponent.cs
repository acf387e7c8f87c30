/*
 * Runs one level element through its named animation states, driven by broadcast messages and by
 * saved progress in GameDataManager. The constructor subscribes to channels that every element
 * hears. LoadContent queues a start state through Reset, then runs setup for the element's Type or
 * Name, which may read or save progress and add more subscriptions. SetState never switches at
 * once: it only records _newState, and ApplyNewState swaps it in at the end of LoadContent or at
 * the start of the next unpaused Update. ApplyNewState creates or reuses an ElementStateComponent,
 * whose sprite list CreateSprites fills, and Dispose releases these components and removes the
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
	/// <summary>
	/// Position, size, scale, pause flag and state list live on the Json Element when one is
	/// attached; without one the base component's own values are used.
	/// </summary>
	public class ElementComponent : BaseDrawableGameComponent
	{
		/// <summary>
		/// These strings are matched against Element.Type or Element.Name, and several of them
		/// (Letter, PuzzleUI, PageUI, Trophy, LevelLock) also serve as Messenger channel names.
		/// </summary>
		public const String LevelEntrance = "levelentrance";
		public const String LevelLock = "levellock";
		public const String LevelArrow = "levelarrow";
		public const String LevelCheck = "levelcheck";
		public const String PuzzlePiece = "puzzlepiece";
		public const String PuzzleUI = "puzzleui";
		public const String PuzzleLevelButton = "puzzlelevelbutton";
		public const String PuzzleBuyButton = "puzzlebuybutton";
		public const String ColorBuddy = "colorbuddy";
		public const String ColorSwatch = "colorswatch";
		public const String Page = "page";
		public const String PageUI = "pageui";
		public const String Trophy = "trophy";
		public const String Letter = "letter";
		public const String UIMute = "ui_mute";
		public const String UIMusic = "ui_music";

		/// <summary>
		/// Swatch names that ColorAvailable treats as unlocked even when GameData.AllColors is
		/// false.
		/// </summary>
		public const String StartingColor1 = "startingcolor1";
		public const String StartingColor2 = "startingcolor2";
		public const String StartingColor3 = "startingcolor3";
		public const String StartingColor4 = "startingcolor4";

		public const String ShowMoreGames = "showmoregames";
		/// <summary>
		/// This value is both an Element.Type and the name of the state that LoadContent and
		/// OnRewardWindowMessage pass to SetState.
		/// </summary>
		public const String WinterLevelPopup = "meltatolevelpopup";
		public const String PromoSuccessPopup = "promosuccesspopup";

		/// <summary>
		/// Holds state components for states marked Reused, keyed by state name, so returning to
		/// such a state skips rebuilding its sprites; switching to a non-reused state empties it.
		/// </summary>
		private Dictionary<String, ElementStateComponent> _cachedStates = new Dictionary<String, ElementStateComponent>();
		/// <summary>
		/// Pending state queued by SetState; null means no change is waiting, and Update applies it
		/// only when it is non-null.
		/// </summary>
		protected ElementState _newState;
		protected ElementStateComponent _stateComponent;
		/// <summary>
		/// Pencil type that is copied into each state component when it is created or reused, and
		/// that the penciltext and activepencil sprites use.
		/// </summary>
		protected String _currentPencil;
		/// <summary>
		/// Seconds since the last frame, stored by Update so that TriggerGrow scales per second and
		/// not per frame.
		/// </summary>
		protected Single _elapsed;

		public ElementStateComponent StateComponent
		{
			get
			{
				return _stateComponent;
			}
		}

		/// <summary>
		/// Set when CreateSprites builds a hint_hand spotlight; the next ApplyNewState clears it
		/// and destroys the spotlight, so a spotlight lasts only as long as the state that made it.
		/// </summary>
		public Boolean _hasSpotLight = false;

		public ElementState CurrentState;
		public Level Level;

		/// <summary>
		/// Reset to false on each unpaused Update, so TriggerGrow grows the element at most once
		/// per frame even when several grow triggers arrive.
		/// </summary>
		public Boolean GrownThisFrame;
		public Boolean SkipCollision;

		/// <summary>
		/// With an Element attached, X reads Element.X, so a null Element.X reads as 0, and writes
		/// go to the Element instead of the base field.
		/// </summary>
		public override Single X
		{
			get
			{
				if (Element != null)
					return Element.X.GetValueOrDefault();

				return base.X;
			}
			set
			{
				if (Element != null)
					Element.X = value;
				else
					base.X = value;
			}
		}

		public override Single Y
		{
			get
			{
				if (Element != null)
					return Element.Y.GetValueOrDefault();

				return base.Y;
			}
			set
			{
				if (Element != null)
					Element.Y = value;
				else
					base.Y = value;
			}
		}

		/// <summary>
		/// Width returns the scaled width, but the setter stores the unscaled width. Example:
		/// Element.Width 100 with ScaleX 1.5 reads as 150; a null ScaleX makes it 0.
		/// </summary>
		public override Single Width
		{
			get
			{
				if (Element != null)
					return (Element.Width.GetValueOrDefault() * Element.ScaleX.GetValueOrDefault());

				return base.Width;
			}
			set
			{
				if (Element != null)
					Element.Width = value;
				else
					base.Width = value;
			}
		}

		public override Single Height
		{
			get
			{
				if (Element != null)
					return (Element.Height.GetValueOrDefault() * Element.ScaleY.GetValueOrDefault());

				return base.Height;
			}
			set
			{
				if (Element != null)
					Element.Height = value;
				else
					base.Height = value;
			}
		}

		/// <summary>
		/// Unscaled size, used by ScaleX and ScaleY to work out how far to shift the element so
		/// that it grows about its centre.
		/// </summary>
		private Single _baseHeight
		{
			get
			{
				if (Element != null)
					return Element.Height.GetValueOrDefault();

				return base.Height;
			}
		}

		private Single _baseWidth
		{
			get
			{
				if (Element != null)
					return Element.Width.GetValueOrDefault();

				return base.Width;
			}
		}

		public Boolean IsOnscreen
		{
			get
			{
				return Camera.Bounds.Intersects(Bounds);
			}
		}

		/// <summary>
		/// Reads false when no Element is attached; otherwise true when every color is unlocked or
		/// the name is one of the four starting colors.
		/// </summary>
		public virtual Boolean ColorAvailable
		{
			get
			{
				if (Element != null)
				{
					if (GameDataManager.GameData.AllColors)
						return true;

					switch(Element.Name)
					{
						case StartingColor1:
						case StartingColor2:
						case StartingColor3:
						case StartingColor4:
							return true;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// These subscriptions are made for every instance, before any Element is known; each
		/// handler then filters by the message's element, name or type.
		/// </summary>
		public ElementComponent(Game game)
			: base(game)
		{
			Messenger.Subscribe<TriggerMessage>(String.Empty, OnTriggerMessage);
			Messenger.Subscribe<GlobalMessage>("pauseelement", OnPauseElementMessage);
			Messenger.Subscribe<GlobalMessage>("unpauseelement", OnUnpauseElementMessage);
			Messenger.Subscribe<GlobalMessage>("state", OnStateMessage);
			Messenger.Subscribe<GlobalMessage>("armorstart", OnArmorStartMessage);
			Messenger.Subscribe<GlobalMessage>("typestate", OnTypeStateMessage);
			Messenger.Subscribe<GlobalMessage>("localstate", OnLocalStateMessage);
		}

		/// <summary>
		/// The ordering matters: Reset queues the start state first, and any SetState in the type
		/// setup below overwrites _newState, so the last SetState call before ApplyNewState decides
		/// the first visible state.
		/// </summary>
		protected override void LoadContent()
		{
			base.LoadContent();

			// Without an Element there is nothing to set up, and no type-specific subscriptions
			// are made.
			if (Element == null)
				return;

			if (Element.JSONFile.Contains("walktarget"))
				Messenger.Subscribe<WalkTargetMessage>(String.Empty, OnWalkTargetMessage);

			Reset();

			switch (Element.Type)
			{
				case PromoSuccessPopup:
					{
						Messenger.Subscribe<GlobalMessage>("promo", OnPromoMessage);
						break;
					}

				case WinterLevelPopup:
					{
						Messenger.Subscribe<GlobalMessage>("rewardwindow", OnRewardWindowMessage);

						// The popup shows only when the player arrives from the title screen and
						// has not seen it yet; the flag is saved at once so it appears a single
						// time.
						if (GameDataManager.GameData.LastLevel == "titlescreen" && !GameDataManager.GameData.WinterLevelNagShown)
						{
							SetState(WinterLevelPopup);
							GameDataManager.GameData.WinterLevelNagShown = true;
							GameDataManager.SaveGame();
						}

						break;
					}

				case LevelArrow:
					{
						SetupLevelArrow();
						break;
					}

				case LevelEntrance:
					{
						SetupLevelEntrance();
						break;
					}

				case LevelLock:
					{
						SetupLevelLock();
						break;
					}

				case LevelCheck:
					{
						SetupLevelCheck();
						break;
					}

				case PuzzlePiece:
					{
						SetupPuzzlePiece();
						break;
					}

				case ColorBuddy:
					{
						SetupColorBuddy();
						break;
					}

				case ColorSwatch:
					{
						SetupColorSwatch();
						break;
					}

				case Page:
					{
						SetupPages();
						break;
					}

				case PageUI:
					{
						SetupPageUI();
						break;
					}

				case Trophy:
					{
						SetupTrophy();
						break;
					}

				case PuzzleUI:
					{
						// The two puzzle buttons are opposites. Example: once the puzzle is
						// finished or bought, the level button goes to available and the buy
						// button goes to hidden.
						if (Element.Name == PuzzleLevelButton)
						{
							if (GameDataManager.PuzzleFinished || GameDataManager.GameData.PuzzlePurchased)
								SetState("available");
							else
								SetState("hidden");
						}
						else if (Element.Name == PuzzleBuyButton)
						{
							if (GameDataManager.PuzzleFinished || GameDataManager.GameData.PuzzlePurchased)
								SetState("hidden");
							else
								SetState("available");
						}

						Messenger.Subscribe<GlobalMessage>(PuzzleUI, OnPuzzleUIMessage);
					
						break;
					}

				case "findpuzzlepieces":
					{
						// The hint to find puzzle pieces is shown only while no piece has been
						// collected.
						if (GameDataManager.GameData.PuzzlePieces.Count > 0)
							SetState("hidden");
						else
							SetState("available");

						break;
					}

				case Letter:
					{
						Messenger.Subscribe<GlobalMessage>(Letter, OnLetterMessage);
						break;
					}
			}

			// Shows the store instructions once, when four or more levels are done; the flag goes
			// into tracker data rather than game data.
			if (Element.Name == "levelselect_storebutton" && !GameDataManager.TrackerData.StoreNagShown && GameDataManager.GameData.LevelsCompleted.Count > 3)
			{
				SetState("storeinstructions");
				GameDataManager.TrackerData.StoreNagShown = true;
				GameDataManager.SaveTracker();
			}

			if (Element.Name == UIMute || Element.Name == UIMusic || Element.JSONFile == "ui_gamecenter")
				Messenger.Subscribe<GlobalMessage>("ui", OnUIMessage);

			// Apply an new state immediately after we've loaded
			if (_newState != null && Element != null && CurrentState != _newState)
				ApplyNewState();
		}

		/// <summary>
		/// Letter elements are named by an integer index into PuzzlePhrase; the element named cloud
		/// checks whether every letter has been collected.
		/// </summary>
		private void OnLetterMessage(GlobalMessage message)
		{
			if (Element == null)
				return;

			String name = message.Event.Name;
			int index = 0;

			// Example: an element named "3" handles slot 3; an index outside the phrase array
			// ignores the message.
			if (Int32.TryParse(Element.Name, out index))
			{
				if (index < 0 || index >= GameDataManager.PuzzlePhrase.Length)
					return;

				// The collected letter marks its slot and broadcasts show with itself as sender.
				// Every letter, this one included, gets that show: the sender goes to collect,
				// while other letters that are already collected go to down.
				if (name == "collect" && message.Element == Element)
				{
					GameDataManager.PuzzlePhrase[index] = true;
					Messenger.Publish<GlobalMessage>(Letter, new GlobalMessage(this, new GlobalEvent() { Type = Letter, Name = "show" }));
				}
				else if (name == "show")
				{
					ElementComponent c = message.Sender as ElementComponent;

					// Elements are compared by Name, so any letter sharing the sender's name also
					// plays collect.
					if (c != null && c.Element.Name == Element.Name)
						SetState("collect");
					else if (GameDataManager.PuzzlePhrase[index])
						SetState("down");
				}
			}
			else if (Element.Name == "cloud")
			{
				if (name == "show")
				{
					Boolean finished = true;

					// The cloud counts as finished only when no slot is false; an empty phrase
					// array counts as finished.
					foreach (Boolean c in GameDataManager.PuzzlePhrase)
					{
						if (!c)
							finished = false;
					}

					if (finished)
					{
						SetState("finaldown");
						GameDataManager.EarnAchievement(GameDataManager.Achievements.BeCreative);
					}
					else
						SetState("down");
				}
			}
		}

		/// <summary>
		/// Unlocks only from the locked state, and each unlock adds to the saved FreeUnlocked count
		/// that SetupLevelLock also reads.
		/// </summary>
		private void OnLevelLockMessage(GlobalMessage message)
		{
			if (message.Event.Name == "unlock")
			{
				if (CurrentState.Name == "locked")
				{
					SetState("unlock");
					++GameDataManager.TrackerData.FreeUnlocked;
					GameDataManager.SaveTracker();
				}
			}
		}

		/// <summary>
		/// Moves the element to the target's position before showing it; hiding leaves the position
		/// unchanged.
		/// </summary>
		private void OnWalkTargetMessage(WalkTargetMessage message)
		{
			if (Element != null)
			{
				ElementState newState = null;

				if (message.Visible)
				{
					Element.X = X = message.Position.X;
					Element.Y = Y = message.Position.Y;
					newState = Element.States.FirstOrDefault(s => s.Name == "show");
				}
				else
					newState = Element.States.FirstOrDefault(s => s.Name == "hide");

				// When the element has no show or hide state, newState is null, and SetState then
				// only clears a pending change.
				if (newState != CurrentState)
					SetState(newState);
			}
		}

		/// <summary>
		/// Triggers are matched by Element reference, so only the element named in the trigger
		/// reacts; the state change is queued first and the callback then runs in the same call.
		/// </summary>
		private void OnTriggerMessage(TriggerMessage message)
		{
			if (Element != null && message.Element == Element)
			{
				// Change state
				ElementState newState = Element.States.FirstOrDefault(s => s.Name == message.Trigger.State);

				if (newState != null && newState != CurrentState)
					SetState(newState);

				// Run associated script
				String callback = message.Trigger.Callback;

				if (!String.IsNullOrEmpty(callback))
				{
					// With no parameters, TriggerGrow keeps the current scales and still counts as
					// this frame's growth.
					List<String> parameters = null;

					if (message.Trigger.Parameters != null)
						parameters = message.Trigger.Parameters;

					switch (callback)
					{
						case "grow":
							{
								TriggerGrow(parameters);
								break;
							}
					}
				}
			}
		}

		private void OnTrophyMessage(GlobalMessage message)
		{
			if (Element != null)
			{
				String name = message.Event.Name;

				switch (name)
				{
					case "sync":
						SyncTrophyState();
						break;
				}
			}
		}

		/// <summary>
		/// Both arrows receive every left and right event, but only the matching arrow moves the
		/// page. Example: PageCurrent 2 with PagesCollected 3 moves to page 3, and the
		/// setpageuistate broadcast then hides the right arrow.
		/// </summary>
		private void OnPageUIMessage(GlobalMessage message)
		{
			if (Element != null)
			{
				String name = message.Event.Name;

				switch (name)
				{
					case "right":
						{
							if (Element.Name == "arrowright")
							{
								if (GameDataManager.PageCurrent < GameDataManager.PagesCollected)
								{
									GameDataManager.PageCurrent++;
									Messenger.Publish<GlobalMessage>(PageUI, new GlobalMessage(this, new GlobalEvent() { Type = PageUI, Name = "setpageuistate" }));
								}
							}

							break;
						}

					case "left":
						{
							if (Element.Name == "arrowleft")
							{
								if (GameDataManager.PageCurrent > 1)
								{
									GameDataManager.PageCurrent--;
									Messenger.Publish<GlobalMessage>(PageUI, new GlobalMessage(this, new GlobalEvent() { Type = PageUI, Name = "setpageuistate" }));
								}
							}

							break;
						}

					case "setpageuistate":
						SetPageUIState();
						break;
				}
			}
		}

		protected void OnPuzzleMessage(GlobalMessage message)
		{
			SetState("firstpuzzlecollect");
		}

		/// <summary>
		/// Sent after a puzzle purchase: the level button appears and the buy button goes to
		/// default.
		/// </summary>
		private void OnPuzzleUIMessage(GlobalMessage message)
		{
			if (message.Event.Name == "purchased")
			{
				if (Element.Name == PuzzleLevelButton)
				{
					SetState("show");
				}
				else if (Element.Name == PuzzleBuyButton)
				{
					SetState("default");
				}
			}
		}

		/// <summary>
		/// On setswatches each swatch shows collected or default, and startingcolor1 becomes
		/// selected for a stickman drawing. On setcolor every other available swatch goes back to
		/// collected, which clears the earlier selection.
		/// </summary>
		protected void OnColorMessage(GlobalMessage message)
		{
			String name = message.Event.Name;

			switch (name)
			{
				case "setswatches":
					{
						if (ColorAvailable)
							SetState("collected");
						else
							SetState("default");

						if (Element.Name == StartingColor1 && message.Drawing != null && message.Drawing.Type == "stickman")
							SetState("selected");

						break;
					}

				case "setcolor":
					{
						if (message.Element != null && message.Element != Element && ColorAvailable)
							SetState("collected");

						break;
					}
			}
		}

		/// <summary>
		/// Mute and music buttons pick their appear or hide state from the saved mute flags, while
		/// a ui_gamecenter element hides on pause and shows on unpause.
		/// </summary>
		protected virtual void OnUIMessage(GlobalMessage message)
		{
			if (Element != null)
			{
				String name = message.Event.Name;

				switch (name)
				{
					case "hidemute":
						{
							if (Element.Name == UIMute)
							{
								if (GameDataManager.GameData.Muted)
									SetState("mutehide");
								else
									SetState("unmutehide");
							}

							if (Element.Name == UIMusic)
							{
								if (GameDataManager.GameData.MusicMuted)
									SetState("nomusichide");
								else
									SetState("musichide");
							}

							break;
						}

					case "pause":
						{
							if (Element.JSONFile == "ui_gamecenter")
								SetState("hide");

							if (Element.Name == UIMute)
							{
								if (GameDataManager.GameData.Muted)
									SetState("muteappear");
								else
									SetState("unmuteappear");
							}

							if (Element.Name == UIMusic)
							{
								if (GameDataManager.GameData.MusicMuted)
									SetState("nomusicappear");
								else
									SetState("musicappear");
							}

							break;
						}

					case "unpause":
						{
							if (Element.JSONFile == "ui_gamecenter")
								SetState("show");

							if (Element.Name == UIMute)
							{
								if (GameDataManager.GameData.Muted)
									SetState("mutehide");
								else
									SetState("unmutehide");
							}

							if (Element.Name == UIMusic)
							{
								if (GameDataManager.GameData.MusicMuted)
									SetState("nomusichide");
								else
									SetState("musichide");
							}

							break;
						}
				}
			}
		}

		/// <summary>
		/// Records armor as the current pencil and moves to drawstart if the element has it; the
		/// current state component gets the pencil at once.
		/// </summary>
		protected virtual void OnArmorStartMessage(GlobalMessage message)
		{
			_currentPencil = "armor";

			if (_stateComponent != null)
				_stateComponent.CurrentPencil = _currentPencil;

			if (Element != null)
			{
				var newState = Element.States.FirstOrDefault(s => s.Name == "drawstart");

				if (newState != null && newState != CurrentState)
					SetState(newState);
			}
		}

		/// <summary>
		/// Drawstart-type events first record which pencil started drawing: no pencil sender means
		/// stickman.
		/// </summary>
		protected virtual void OnStateMessage(GlobalMessage message)
		{
			String name = message.Event.Name;
			PencilComponent p = message.Sender as PencilComponent;

			switch (name)
			{
				case "drawstart":
				case "stickmandrawstart":
				case "level1tutorialdrawstart":
				case "level2tutorialdrawstart":
				{
					// A drawstart sent by an armor pencil returns here without any state change;
					// armor is handled through OnArmorStartMessage.
					if (p == null)
						_currentPencil = "stickman";
					else if (p.Type != "armor")
						_currentPencil = p.Type;
					else
						return;

					if (_stateComponent != null)
						_stateComponent.CurrentPencil = _currentPencil;

					break;
				}
			}


			if (Element != null)
			{
				// Find a matching state
				var newState = Element.States.FirstOrDefault(s => s.Name == name);

				// Level checks handle the winter and puzzle press and back events themselves and
				// return; any other event name falls through to the state with the same name.
				if (Element.Type == LevelCheck)
				{
					switch (name)
					{
						case "winterpressed":
							{
								if (Element.Name == "winter_level1")
								{
									if (GameDataManager.GameData.LevelsCompleted.Contains("winter_level1"))
										SetState("winterfadein");
								}

								return;
							}

						case "winterback":
							{
								if (Element.Name == "winter_level1")
									SetState("hidden");

								return;
							}

						case "puzzlepressed":
							{
								if (Element.Name == "puzzlelevel")
								{
									if (GameDataManager.GameData.LevelsCompleted.Contains("puzzlelevel"))
										SetState("puzzlefadein");
								}

								return;
							}

						case "puzzleback":
							{
								if (Element.Name == "puzzlelevel")
									SetState("hidden");

								return;
							}
					}

					if (newState != null && newState != CurrentState)
						SetState(newState);
				}
				else if (Element.Type == ColorBuddy && GameDataManager.CurrentLevel == "levelselect")
				{
					switch (name)
					{
						case "winterpressed":
							{
								if (Element.Name == "winter_level1")
								{
									// Here the check is DiamondBuddies rather than
									// LevelsCompleted, and back returns to default rather than
									// hidden.
									if (GameDataManager.GameData.DiamondBuddies.Contains("winter_level1"))
										SetState("winterfadein");
								}

								return;
							}

						case "winterback":
							{
								if (Element.Name == "winter_level1")
									SetState("default");

								return;
							}

						case "puzzlepressed":
							{
								if (Element.Name == "puzzlelevel")
								{
									if (GameDataManager.GameData.DiamondBuddies.Contains("puzzlelevel"))
										SetState("puzzlefadein");
								}

								return;
							}

						case "puzzleback":
							{
								if (Element.Name == "puzzlelevel")
									SetState("default");

								return;
							}
					}

					if (newState != null && newState != CurrentState)
						SetState(newState);
				}
				else if (Element.Type == ColorSwatch)
				{
					if (name == "stickmandrawstart")
					{
						if (ColorAvailable)
							SetState("collected");
						else
							SetState("default");
					}
					else if (name == "drawcancel" || name == "hidecolormenu")
					{
						if (CurrentState != null && (CurrentState.Name != "hide" || CurrentState.Name != "hidelocked"))
						{
							if (ColorAvailable)
								SetState("hide");
							else
								SetState("hidelocked");
						}
					}
					else
					{
						if (newState != null && newState != CurrentState)
							SetState(newState);
					}
				}
				else if (Element.Type == "purchasecolor")
				{
					if (name == "drawcancel" || name == "hidecolormenu")
					{
						if (CurrentState != null && CurrentState.Name != "hide")
						{
							SetState("hide");
							return;
						}
					}

					if (newState != null && newState != CurrentState)
						SetState(newState);
				}
				else
				{
					if (newState != null && newState != CurrentState)
						SetState(newState);
				}
			}
		}

		/// <summary>
		/// Closing the reward window gives the popup a second chance to appear when the title
		/// screen check in LoadContent did not show it.
		/// </summary>
		private void OnRewardWindowMessage(GlobalMessage message)
		{
			String name = message.Event.Name;

			switch (name)
			{
				case "close":
				{
					if (Element.Type == WinterLevelPopup)
					{
						if (!GameDataManager.GameData.WinterLevelNagShown)
						{
							SetState(WinterLevelPopup);
							GameDataManager.GameData.WinterLevelNagShown = true;
							GameDataManager.SaveGame();
						}
					}

					break;
				}
			}
		}

		/// <summary>
		/// On success the state comes from the current promo, and a promo without a case here
		/// leaves the state unchanged; failure affects only the promo success popup.
		/// </summary>
		private void OnPromoMessage(GlobalMessage message)
		{
			String name = message.Event.Name;

			switch (name)
			{
				case "success":
				{
					Promo promo = StickmanGame.CurrentPromo;

					switch (promo)
					{
						case Promo.UnicomSpring14:
						{
							SetState("unicomspring14");
							break;
						}
					}

					break;
				}

				case "failure":
				{
					if (Element.Type == PromoSuccessPopup)
						SetState("promofailure");

					break;
				}
			}
		}

		/// <summary>
		/// Changes every element whose Type equals the type of the sender's element, so one message
		/// can switch a whole group.
		/// </summary>
		private void OnTypeStateMessage(GlobalMessage message)
		{
			if (message.Element == null || Element == null)
				return;

			if (message.Element.Type == Element.Type)
			{
				var newState = Element.States.FirstOrDefault(s => s.Name == message.Event.Name);

				if (newState != null && newState != CurrentState)
					SetState(newState);
			}
		}

		/// <summary>
		/// Changes only the element that the message names, by reference.
		/// </summary>
		protected virtual void OnLocalStateMessage(GlobalMessage message)
		{
			if (Element != null && message.Element == Element)
			{
				var newState = Element.States.FirstOrDefault(s => s.Name == message.Event.Name);

				if (newState != null && newState != CurrentState)
					SetState(newState);
			}
		}

		/// <summary>
		/// Pausing is by Name, so every element with that name pauses; Update then skips state
		/// changes, movement and input, while Draw continues.
		/// </summary>
		public void OnPauseElementMessage(GlobalMessage message)
		{
			if (Element != null && Element.Name == message.Event.Name)
				Element.Paused = true;
		}

		public void OnUnpauseElementMessage(GlobalMessage message)
		{
			if (Element != null && Element.Name == message.Event.Name)
				Element.Paused = false;
		}

		/// <summary>
		/// On level select the winter and puzzle buddies keep their start state until a press event
		/// reveals them.
		/// </summary>
		public void SetupColorBuddy()
		{
			if ((Element.Name == "winter_level1" || Element.Name == "puzzlelevel") && GameDataManager.CurrentLevel == "levelselect")
				return;

			if (GameDataManager.GameData.DiamondBuddies.Contains(Element.Name))
				SetState("collected");
		}

		public void SetupColorSwatch()
		{
			Messenger.Subscribe<GlobalMessage>("color", OnColorMessage);
		}

		/// <summary>
		/// The saved arrow states are keyed by element name; an arrow with no entry stays hidden.
		/// </summary>
		public void SetupLevelArrow()
		{
			if (GameDataManager.LevelArrowStates.ContainsKey(Element.Name))
				SetState(GameDataManager.LevelArrowStates[Element.Name]);
			else
				SetState("hidden");
		}

		public void SetupLevelCheck()
		{
			String name = Element.Name;

			if (name == "puzzlelevel" || name == "winter_level1")
				SetState("hidden");
			else if (GameDataManager.GameData.LevelsCompleted != null && GameDataManager.GameData.LevelsCompleted.Contains(name))
				SetState("default");
			else
				SetState("hidden");
		}

		/// <summary>
		/// The entrance of the last played level sets the level select start point 55 scaled pixels
		/// in from its top-left and plays openclose.
		/// </summary>
		public void SetupLevelEntrance()
		{
			if (Element.Name == GameDataManager.GameData.LastLevel)
			{
				Level.LevelSelectStart = new Vector2(X + (55 * Screen.Scale), Y + (55 * Screen.Scale));
				SetState("openclose");
			}
			else
			{
				// The fire level entrance keeps whatever start state Reset queued.
				if (Element.Name != "firelevel")
				{
					String state = "hidden";
				
					// The state is taken from arrows whose key contains ">" followed by this name.
					// Each non-hidden value replaces the current one until default is reached,
					// which then sticks. Example: values hidden, open, default, closed give
					// default.
					foreach (var c in GameDataManager.LevelArrowStates)
					{
						if (c.Key.Contains(">" + Element.Name))
						{
							String s = c.Value;

							if (state != "default" && s != "hidden")
								state = s;
						}
					}

					SetState(state);
				}
			}
		}

		/// <summary>
		/// Before any social share the lock stays locked. After a share, each lock loaded while
		/// FreeUnlocked is below 2 unlocks and raises the count, so with the count at 0 two locks
		/// open and later ones hide.
		/// </summary>
		public void SetupLevelLock()
		{
			Messenger.Subscribe<GlobalMessage>(LevelLock, OnLevelLockMessage);

			if (!GameDataManager.TrackerData.SharedOnSocial)
				SetState("locked");
			else
			{
				if (GameDataManager.TrackerData.FreeUnlocked < 2)
				{
					SetState("unlock");
					++GameDataManager.TrackerData.FreeUnlocked;
					GameDataManager.SaveTracker();
				}
				else
					SetState("hidden");
			}
		}

		public void SetupPuzzlePiece()
		{
			if (GameDataManager.GameData.PuzzlePieces.Contains(Element.Name))
				SetState("collected");
		}

		/// <summary>
		/// A page shows as collected when it has been picked up or when the collection limit has
		/// been reached.
		/// </summary>
		public void SetupPages()
		{
			if (GameDataManager.GameData.Pages.Contains(Element.Name) || GameDataManager.GameData.Pages.Count >= GameDataManager.PageCollectMax)
				SetState("collected");
		}

		public void SetupPageUI()
		{
			Messenger.Subscribe<GlobalMessage>(PageUI, OnPageUIMessage);
			SetPageUIState();
		}

		/// <summary>
		/// Called at setup and on each setpageuistate broadcast; elements whose Type is not PageUI
		/// ignore it.
		/// </summary>
		public void SetPageUIState()
		{
			if (Element.Type == PageUI)
			{
				String name = Element.Name;

				switch (name)
				{
					case "arrowleft":
						{
							if (GameDataManager.PageCurrent == 1)
								SetState("hide");
							else
								SetState("default");

							break;
						}

					case "arrowright":
						{
							if (GameDataManager.PageCurrent < GameDataManager.PagesCollected)
								SetState("default");
							else
								SetState("hide");

							break;
						}

					// The comic's state is named after the page number. Example: PageCurrent 2
					// selects state "2", formatted with the invariant culture so that the name
					// does not depend on the device locale.
					case "comic":
						{
							if (GameDataManager.PagesCollected > 0)
								SetState(GameDataManager.PageCurrent.ToString(CultureInfo.InvariantCulture));
							else
								SetState("none");

							break;
						}
				}
			}
		}

		public void SetupTrophy()
		{
			Messenger.Subscribe<GlobalMessage>(Trophy, OnTrophyMessage);
			SyncTrophyState();
		}

		/// <summary>
		/// Growth rates are per second. Example: parameter "0.5" with 0.016 s elapsed adds 0.008 to
		/// the scale; a second parameter sets a separate Y rate, otherwise Y grows like X.
		/// </summary>
		private void TriggerGrow(List<String> parameters)
		{
			if (GrownThisFrame)
				return;

			Single scaleX = Element.ScaleX.Value;
			Single scaleY = Element.ScaleY.Value;

			if (parameters != null && parameters.Count > 0)
			{
				Single s = parameters.First().ToFloat() * _elapsed;
				scaleX += s;

				if (parameters.Count > 1)
					scaleY += parameters[1].ToFloat() * _elapsed;
				else
					scaleY += s;
			}

			// At or beyond MaxScale the bunny earns the achievement and stops growing; the frame
			// flag is not set, so the achievement can be earned again on later frames.
			if (Element.Name == "bunny1")
			{
				if (scaleX >= Element.MaxScale || scaleY >= Element.MaxScale)
				{
					GameDataManager.EarnAchievement(GameDataManager.Achievements.HungryLilCritter);
					return;
				}
			}

			// ScaleX and ScaleY each drop out-of-range values on their own, but the frame still
			// counts as grown.
			ScaleX(scaleX);
			ScaleY(scaleY);
			GrownThisFrame = true;
		}

		/// <summary>
		/// Trophy elements are named achievement_ followed by the achievement key; a key not in the
		/// list leaves the state unchanged.
		/// </summary>
		public void SyncTrophyState()
		{
			String name = Element.Name.Replace("achievement_", "");
			Achievement a = null;

			if (GameDataManager.Achievements.AchievementList.TryGetValue(name, out a))
			{
				if (a != null && a.IsEarned)
					SetState("collected");
				else
					SetState("default");
			}
		}

		/// <summary>
		/// A name with no matching state gives null, which clears any pending change while a
		/// current state exists.
		/// </summary>
		public virtual void SetState(String state, Boolean forceRestart = false)
		{
			SetState(Element.States.FirstOrDefault(s => s.Name == state), forceRestart);
		}

		/// <summary>
		/// Only queues the change; forceRestart queues the current state again so that
		/// ApplyNewState rebuilds or resets it.
		/// </summary>
		protected virtual void SetState(ElementState state, Boolean forceRestart = false)
		{
			if (forceRestart || state != CurrentState)
				_newState = state;
		}

		public Boolean IsState(String stateName)
		{
			return (CurrentState != null && CurrentState.Name == stateName);
		}

		public Boolean IsNewState(String newStateName)
		{
			return (_newState != null && _newState.Name == newStateName);
		}

		/// <summary>
		/// The outgoing component is cached and disabled when the new state is marked Reused, and
		/// disposed otherwise, along with all cached components.
		/// </summary>
		protected virtual void ApplyNewState()
		{
			if (_hasSpotLight)
			{
				_hasSpotLight = false;
				(Game as StickmanGame).DestroySpotLight(true);
			}

			// Clearing _newState before building avoids applying the same state twice; a SetState
			// made while the new state is being built queues the next change.
			CurrentState = _newState;
			_newState = null;

			if (CurrentState != null)
			{
				CollisionBounds.Clear();

				if (CurrentState.Reused)
				{
					if (_stateComponent != null)
					{
						_stateComponent.Disable();
						// The outgoing component is cached under its own state name, not the
						// incoming one.
						_cachedStates[_stateComponent.State.Name] = _stateComponent;
					}
				}
				else
				{
					if (_stateComponent != null)
					{
						_stateComponent.Dispose();
						// PurgeCachedStates skips _stateComponent, because it has just been
						// disposed above.
						PurgeCachedStates();
					}
				}

				// TryGetValue writes _stateComponent directly: a miss leaves it null until the new
				// component is made, while a hit reuses the cached one, which stays in the
				// dictionary.
				if (!_cachedStates.TryGetValue(CurrentState.Name, out _stateComponent))
				{
					_stateComponent = new ElementStateComponent(Game)
					{
						CurrentPencil = _currentPencil,
						ElementComponent = this,
						Element = Element,
						Level = Level,
						State = CurrentState
					};

					_stateComponent.Initialize();
				}
				else
				{
					_stateComponent.CurrentPencil = _currentPencil;
					_stateComponent.Enable();
					_stateComponent.Reset();
				}
			}
			else
			{
				// With no state, the element's loop counters are cleared.
				Element.LoopIndex = Element.LoopTo = Element.LoopCount = null;
			}
		}

		/// <summary>
		/// Called for each sprite of the state being built; MaxFrame is copied before any skip, and
		/// the flagged sprites below are then left out without building a component.
		/// </summary>
		public virtual void CreateSprites(Sprite sprite)
		{
			// Max frame info
			sprite.MaxFrame = _stateComponent.State.MaxFrame;

			// Ignore WeChat based on device
			if (StickmanGame.HideWeChat && sprite.Name == "button_wechat_mainmenu")
				return;

			// Ignore sharing & alsavio
			if (StickmanGame.HideSharing && (sprite.Name == "ui_share" || sprite.Name == "button_alsavio"))
				return;

			// Ignore alsavio link based on device
			if (StickmanGame.HideAlsavioLink && sprite.Name == "button_alsavio")
				return;

			if (sprite.Type == "spotlight")
				return;

			// Ignore telecom specific sprites
			if (!StickmanGame.IsTelecom && sprite.Type == "telecom")
				return;

			if (!StickmanGame.IsGameHall && sprite.Name == "ui_winterlevel")
				return;

			// Dock level sprites only appear on the dock level
			if (sprite.Type == "docklevel" && GameDataManager.CurrentLevel != "docklevel")
				return;

			SpriteComponent component = null;

			// Sprite type-specifics
			switch (sprite.Type)
			{
				case "text":
					{
						// A text sprite marks the whole element to draw after the spotlight, not
						// only this sprite.
						PostSpotLight = true;
						component = new TextComponent(Game) { Element = Element, Sprite = sprite };
						_stateComponent.Sprites.Add(component);
						component.Initialize();
						break;
					}

				case "penciltext":
					{
						component = new PencilTextComponent(Game) { Element = Element, Sprite = sprite, PencilType = _stateComponent.CurrentPencil };
						_stateComponent.Sprites.Add(component);
						component.Initialize();
						break;
					}

				// Builds one pencil per level pencil, stacked downwards. Example: with a step of
				// d, three pencils sit at offsets 0, d and 2d.
				case "inactivepencil":
					{
						// Add all pencils
						Single offset = 0.0f;

						foreach (String type in Level.Pencils)
						{
							PencilComponent p = null;

							if (type == "armor")
								p = new ArmorPencilComponent(Game);
							else
								p = new PencilComponent(Game);

							p.Type = type;
							p.Element = Element;
							p.Sprite = sprite;
							p.OffsetY = offset;
							component = p;

							_stateComponent.Sprites.Add(component);
							component.Initialize();

							offset += (PencilComponent.Spacing * Screen.Scale);
						}

						break;
					}

				// Only the current pencil is built, but the offset still advances for the others,
				// so it sits in the same slot it holds in the inactive list.
				case "activepencil":
					{
						// Add only the current pencil
						Single offset = 0.0f;

						foreach (String type in Level.Pencils)
						{
							if (type == _stateComponent.CurrentPencil)
							{
								PencilComponent p = null;

								if (type == "armor")
									p = new ArmorPencilComponent(Game);
								else
									p = new PencilComponent(Game);
							
								p.Type = type;
								p.Element = Element;
								p.Sprite = sprite;
								p.OffsetY = offset;
								component = p;

								_stateComponent.Sprites.Add(component);
								component.Initialize();
							}

							offset += (PencilComponent.Spacing * Screen.Scale);
						}

						break;
					}

				default:
					{
						if (sprite.Name == "hint_hand")
						{
							_hasSpotLight = true;
							component = new SpotLightComponent(Game) { Element = Element, Sprite = sprite };
							_stateComponent.Sprites.Add(component);
							component.Initialize();
						}
						else
						{
							component = new SpriteComponent(Game) { Element = Element, Sprite = sprite };

							if (sprite.Type == "postspotlight")
								component.PostSpotLight = true;

							_stateComponent.Sprites.Add(component);
							component.Initialize();
						}

						break;
					}
			}
		}

		/// <summary>
		/// Moves X left by half of the added width so the element grows about its centre. Example:
		/// base width 100 going from scale 1 to 1.2 moves X by 10.
		/// </summary>
		public void ScaleX(Single Scale)
		{
			if (Scale > Element.MaxScale || Scale < Element.MinScale)
				return;

			Element.X -= (Scale - Element.ScaleX) * _baseWidth * 0.5f;
			Element.ScaleX = Scale;
		}

		public void ScaleY(Single Scale)
		{
			if (Scale > Element.MaxScale || Scale < Element.MinScale)
				return;

			Element.Y -= (Scale - Element.ScaleY) * _baseHeight * 0.5f;
			Element.ScaleY = Scale;
		}

		/// <summary>
		/// Order per frame: apply the queued state, clear the growth flag, move, update the state
		/// component, then read input; input is read only when a state component exists.
		/// </summary>
		public override void Update(GameTime gameTime)
		{
			if (!Enabled)
				return;

			base.Update(gameTime);

			// Stored before the pause check, so _elapsed holds the last frame's time even while
			// paused.
			_elapsed = (Single)gameTime.ElapsedGameTime.TotalSeconds;

			if (!Element.Paused)
			{
				if (_newState != null)
					ApplyNewState();

				GrownThisFrame = false;

				UpdateMovement(gameTime);

				if (_stateComponent != null)
				{
					_stateComponent.Update(gameTime);
					UpdateInput(gameTime);
				}
			}
		}

		/// <summary>
		/// Empty hooks that subclasses override; UpdateInput runs only while a state component
		/// exists.
		/// </summary>
		public virtual void UpdateMovement(GameTime gameTime)
		{
		}

		public virtual void UpdateInput(GameTime gameTime)
		{
		}

		public override void Draw(GameTime gameTime)
		{
			if (!Visible)
				return;

			base.Draw(gameTime);

			if (_stateComponent != null)
				_stateComponent.Draw(gameTime);
		}

		/// <summary>
		/// Unlike Draw, this path does not check Visible.
		/// </summary>
		public override void DrawPostSpotLight(GameTime gameTime)
		{
			base.Draw(gameTime);

			if (_stateComponent != null)
				_stateComponent.DrawPostSpotLight(gameTime);
		}

		public override void CalculateRenderGeometry()
		{
			if (_stateComponent != null)
				_stateComponent.CalculateRenderGeometry();
		}

		/// <summary>
		/// Queues StartState, or default when none is set; the state is applied later, not during
		/// this call.
		/// </summary>
		public override void Reset()
		{
			if (String.IsNullOrEmpty(Element.StartState))
				SetState("default");
			else
				SetState(Element.StartState);
		}

		/// <summary>
		/// Disposes every cached component except the current one and then empties the cache.
		/// </summary>
		private void PurgeCachedStates()
		{
			foreach (var s in _cachedStates.Values)
			{
				if (s != _stateComponent)
					s.Dispose();
			}

			_cachedStates.Clear();
		}

		/// <summary>
		/// Attaching this Element lets the typestate and localstate handlers tell which element
		/// sent the event.
		/// </summary>
		protected override void PublishGlobalEvent(String type, String name)
		{
			Messenger.Publish<GlobalMessage>(type, new GlobalMessage(this, new GlobalEvent { Type = type, Name = name }) { Element = Element });
		}

		/// <summary>
		/// Disposes the current and cached state components, then removes each subscription made in
		/// the constructor and in LoadContent, using the same Name, JSONFile and Type checks.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			base.Dispose(disposing);

			if (_stateComponent != null)
				_stateComponent.Dispose();

			PurgeCachedStates();

			if (Element.Name == UIMute || Element.Name == UIMusic)
				Messenger.Unsubscribe<GlobalMessage>("ui", OnUIMessage);

			if (Element.JSONFile.Contains("walktarget"))
				Messenger.Unsubscribe<WalkTargetMessage>(String.Empty, OnWalkTargetMessage);

			switch(Element.Type)
			{
				case PromoSuccessPopup:
					{
						Messenger.Unsubscribe<GlobalMessage>("promo", OnPromoMessage);
						break;
					}

				case WinterLevelPopup:
					{
						Messenger.Unsubscribe<GlobalMessage>("rewardwindow", OnRewardWindowMessage);
						break;
					}

				case PuzzleUI:
					{
						Messenger.Unsubscribe<GlobalMessage>(PuzzleUI, OnPuzzleUIMessage);
						break;
					}

				case Letter:
					{
						Messenger.Unsubscribe<GlobalMessage>(Letter, OnLetterMessage);
						break;
					}

				case PageUI:
					{
						Messenger.Unsubscribe<GlobalMessage>(PageUI, OnPageUIMessage);
						break;
					}

				case Trophy:
					{
						Messenger.Unsubscribe<GlobalMessage>(Trophy, OnTrophyMessage);
						break;
					}

				case LevelLock:
					{
						Messenger.Unsubscribe<GlobalMessage>(LevelLock, OnLevelLockMessage);
						break;
					}

				case ColorSwatch:
					{
						Messenger.Unsubscribe<GlobalMessage>("color", OnColorMessage);
						break;
					}
			}

			Messenger.Unsubscribe<TriggerMessage>(String.Empty, OnTriggerMessage);
			Messenger.Unsubscribe<GlobalMessage>("state", OnStateMessage);
			Messenger.Unsubscribe<GlobalMessage>("typestate", OnTypeStateMessage);
			Messenger.Unsubscribe<GlobalMessage>("localstate", OnLocalStateMessage);
			Messenger.Unsubscribe<GlobalMessage>("armorstart", OnArmorStartMessage);
			Messenger.Unsubscribe<GlobalMessage>("pauseelement", OnPauseElementMessage);
			Messenger.Unsubscribe<GlobalMessage>("unpauseelement", OnUnpauseElementMessage);
		}
	}
}
