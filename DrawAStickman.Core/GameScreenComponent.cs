/*
 * Runs the in-level screen's state machine. On load it may grant an armor power-up, subscribes to
 * several message channels and picks a starting state from the level name and saved tutorial and
 * hint progress. Incoming messages become element state names. The state-message handler steps in
 * on the first use of some pencil types: it shows their instructions, marks them learned, saves,
 * and returns to a draw state. SetState filters transitions and publishes hint-menu and analytics
 * events. CreateSprites builds, skips or specialises each sprite's component by type and by the
 * level's pending reward.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
	public class GameScreenComponent : ElementComponent
	{
		/// <summary>
		/// State names that make SetState publish "hide" on the "hintmenu" channel.
		/// </summary>
		private List<string> _hideHintStates;
		/// <summary>
		/// State names that make SetState publish "show" on "hintmenu"; LoadContent may add
		/// "armakillohintdone" on the bridge level.
		/// </summary>
		private List<string> _showHintStates;
		/// <summary>
		/// Reward key of the level when it is not yet completed; it stays null otherwise, which
		/// hides the reward sprites in CreateSprites.
		/// </summary>
		private string _reward;
		public GameScreenComponent (Game game)
				: base(game)
		{
			_hideHintStates = new List<string> { "drawstart", "level1tutorialdrawstart", "level2tutorialdrawstart"};
			_showHintStates = new List<string> { "sidebar", "drawdone", "drawcancel", "drawcancelnodraw", "firstpuzzlecollectdone"};
		}
		
		protected override void LoadContent ()
		{
			// Without an element nothing is subscribed or chosen, although Dispose still
			// unsubscribes.
			if (Element == null)
			{
				return;
			}

			int armor;
			// On the bridge level before tutorial 2 is done, an owned armor count of zero or less
			// is topped up by one. If armor has no entry in PowerUpsOwned, TryGetValue fails and
			// nothing is given.
			if (!GameDataManager.GameData.Tutorial2Complete && GameDataManager.CurrentLevel == "bridgelevel" && GameDataManager.PowerUpsOwned.TryGetValue(PowerUp.Armor, out armor) && armor <= 0)
			{
				GameDataManager.GivePowerUp(PowerUp.Armor, 1);
			}
			Reset();
			Messenger.Subscribe<GlobalMessage> (Page, OnPageMessage);
			Messenger.Subscribe<GlobalMessage> ("puzzle", OnPuzzleMessage);
			Messenger.Subscribe<GlobalMessage> (ColorBuddy, OnColorBuddyMessage);
			Messenger.Subscribe<GlobalMessage> ("cloudstart", OnCloudStartMessage); 
			Messenger.Subscribe<GlobalMessage> ("ui", OnUIMessage);
			Messenger.Subscribe<GlobalMessage>("backbutton", OnBackButtonMessage);

			// Level-specific opening states; these calls pass false as the force-restart flag.
			switch (Level.Name)
			{
				case "firelevel":
					if (!GameDataManager.GameData.Tutorial1Complete)
					{
						GameDataManager.GameData.TutorialGateBurned = false;
						SetState("level1tutorial1", false);
					}
					break;
				case "bridgelevel":
					if (!GameDataManager.GameData.Tutorial2Complete)
					{
						SetState("level2tutorial1", false);
					}
					if (!GameDataManager.GameData.ArmakilloHint) 
					{
						// The armakillo hint's done state reopens the hint menu only until the
						// hint has been seen.
						_showHintStates.Add("armakillohintdone");
					}
					break;
				case "cloudlevel":
					if (!GameDataManager.GameData.HintsPurchased.Contains("cloudlevel"))
					{
						SetState("startcutscene", false);
					}
					break;
			}
			if (!GameDataManager.GameData.LevelsCompleted.Contains(Level.Name))
			{
				// TryGetValue writes null into _reward when the level has no reward key.
				Constants.LevelRewardKeys.TryGetValue(Level.Name, out _reward);
			}
			// Applies a pending _newState at once when it differs from the current state.
			if (_newState != null && Element != null && CurrentState != _newState)
			{
				ApplyNewState();
			}
		}
		
		/// <summary>
		/// Builds the component for one sprite of the current state, adds it to
		/// _stateComponent.Sprites and initializes it. Cases that return either build a specialised
		/// component or skip the sprite. Cases that break pass a visibility check and fall through
		/// to the generic path; for example "armor" is shown only when _reward is "armorname1.1".
		/// </summary>
		public override void CreateSprites (Sprite sprite)
		{
			// The frame count is copied before any skip check, so skipped sprites still get it.
			sprite.MaxFrame = _stateComponent.State.MaxFrame;
			if (StickmanGame.HideSharing && (sprite.Name == "ui_share" || sprite.Name == "button_alsavio"))
			{
				return;
			}
			if (StickmanGame.HideAlsavioLink && sprite.Name == "button_alsavio")
			{
				return;
			}
			SpriteComponent spriteComponent;
			switch(sprite.Type)
			{
			case "text":
				// Sets this component's own PostSpotLight flag whenever the state holds a text
				// sprite.
				PostSpotLight = true;
				// Always Create new objects an not use existing ones.
				// When states are changed in between init calls weird stuff happens.
				spriteComponent = new TextComponent(Game){Element = Element, Sprite = sprite};
				_stateComponent.Sprites.Add(spriteComponent);
				spriteComponent.Initialize();
				return;
			case "ouchmessage":
			case "ouchmessagerepeat":
				// Always Create new objects an not use existing ones.
				// When states are changed in between init calls weird stuff happens.
				spriteComponent = new OuchMessageComponent(Game){Element = Element, Sprite = sprite};
				_stateComponent.Sprites.Add(spriteComponent);
				spriteComponent.Initialize();
				return;
			case "penciltext":
				// Always Create new objects an not use existing ones.
				// When states are changed in between init calls weird stuff happens.
				spriteComponent = new PencilTextComponent(Game)
				{Element = Element, Sprite = sprite, PencilType = _stateComponent.CurrentPencil};
				_stateComponent.Sprites.Add(spriteComponent);
				spriteComponent.Initialize();
				return;
			case "inactivepencil":
				// Always Create new objects an not use existing ones.
				// When states are changed in between init calls weird stuff happens.
				float offset = 0;
				// One inactive pencil per level pencil, stacked downward: the n-th pencil
				// (counting from zero) sits at n * Spacing * Scale. An "armor" pencil gets the
				// armor subclass.
				foreach (string pencil in Level.Pencils)
				{
					PencilComponent pencilComponent = pencil == "armor" ? new ArmorPencilComponent(Game):new PencilComponent(Game);
					pencilComponent.Type = pencil;
					pencilComponent.Element = Element;
					pencilComponent.Sprite = sprite;
					pencilComponent.OffsetY = offset;
					spriteComponent = pencilComponent;
					_stateComponent.Sprites.Add(spriteComponent);
					spriteComponent.Initialize();
					offset += PencilComponent.Spacing * Screen.Scale;
				}
				return;
			case "activepencil":
				// Always Create new objects an not use existing ones.
				// When states are changed in between init calls weird stuff happens.
				float activeOffset = 0;
				// Only the current pencil gets an active component, but the offset grows for every
				// pencil. An active pencil that is third in the list therefore lands at 2 *
				// Spacing * Scale, over its inactive slot.
				foreach (string pencil in Level.Pencils)
				{
					if (pencil == _stateComponent.CurrentPencil)
					{
						PencilComponent pencilComponent = pencil == "armor" ? new ArmorPencilComponent(Game):new PencilComponent(Game);
						pencilComponent.Type = pencil;
						pencilComponent.Element = Element;
						pencilComponent.Sprite = sprite;
						pencilComponent.OffsetY = activeOffset;
						spriteComponent = pencilComponent;
						_stateComponent.Sprites.Add(spriteComponent);
						spriteComponent.Initialize();
					}
					activeOffset += PencilComponent.Spacing * Screen.Scale;
				}
				return;
			case "cloudpencillock":
				// The lock is drawn only on the cloud level while the cloud pencil is still
				// locked.
				if (Level.Name != "cloudlevel" || GameDataManager.GameData.CloudPencilUnlocked)
				{
					return;
				}
				break;
			case "rewardsplat":
				if (string.IsNullOrEmpty(_reward))
				{
					return;
				}
				break;
			case "armor":
				if (_reward != "armorname1.1")
				{
					return;
				}
				break;
			case "revive":
				if (_reward != "revivename1.1")
				{
					return;
				}
				break;
			case "diamond":
				if (_reward != "diamondsreward")
				{
					return;
				}
				break;
			case "puzzleobjective":
				// The saved key is the level name plus "puzzle"; the objective shows only once
				// that piece is collected.
				if (!GameDataManager.GameData.PuzzlePieces.Contains(GameDataManager.CurrentLevel + "puzzle"))
				{
					return;
				}
				break;
			case "diamondobjective":
				if (!GameDataManager.GameData.DiamondBuddies.Contains(GameDataManager.CurrentLevel))
				{
					return;
				}
				break;
			case "exitsobjective":
				Vector2 exits = GameDataManager.GetExitsFound(GameDataManager.CurrentLevel);
				// Shown only when the exits found (X) reach the total (Y): (2,3) is hidden and
				// (3,3) is shown.
				if (!(exits.X >= exits.Y))
				{
					return;
				}
				break;
			}
			// The hint hand becomes a spotlight and marks the screen as having one.
			if (sprite.Name == "hint_hand")
			{
				// Always Create new objects an not use existing ones.
				// When states are changed in between init calls weird stuff happens.
				_hasSpotLight = true;
				spriteComponent = new SpotLightComponent(Game){Element = Element, Sprite = sprite};
				_stateComponent.Sprites.Add(spriteComponent);
				spriteComponent.Initialize();
				return;
			}
			// Always Create new objects an not use existing ones.
			// When states are changed in between init calls weird stuff happens.
			spriteComponent = new SpriteComponent(Game){Element = Element, Sprite = sprite};
			// "postspotlight" sprites are flagged one by one, unlike text sprites, which flag the
			// screen.
			if (sprite.Type == "postspotlight")
			{
				spriteComponent.PostSpotLight = true;
			}
			_stateComponent.Sprites.Add(spriteComponent);
			spriteComponent.Initialize();
		}
		
		/// <summary>
		/// Once a gameover state is current, only states whose names contain "gameover" get
		/// through, unless the current one is "gameoverescape"; a null state is always dropped.
		/// </summary>
		protected override void SetState (ElementState state, bool forceRestart = false)
		{
			if (state != null && (CurrentState == null || CurrentState.Name == "gameoverescape" || !CurrentState.Name.Contains("gameover") || state.Name.Contains("gameover")))
			{
				// The armakillo hint is shown once. If it was already seen the whole transition is
				// dropped; otherwise the flag is saved before the state is entered.
				if (state.Name == "armakillohint")
				{
					if (GameDataManager.GameData.ArmakilloHint)
					{
						return;
					}
					GameDataManager.GameData.ArmakilloHint = true;
					GameDataManager.SaveGame();
				}

				// The checks run in order, so a minimap state in either hint list publishes no
				// analytics event.
				if (_showHintStates.Contains(state.Name))
				{
					PublishGlobalEvent("hintmenu", "show");
				}
				else if (_hideHintStates.Contains(state.Name))
				{
					PublishGlobalEvent("hintmenu", "hide");
				}
				else if (state.Name.Contains ("minimap") && !state.Name.Contains ("done"))
				{
					PublishGlobalEvent("analytics", "minimapshown");
				}

				base.SetState(state, forceRestart);
			}
		}

		protected override void ApplyNewState ()
		{
			// Reports the pause to analytics before the base class applies the pause screen.
			if (_newState != null && _newState.Name == "pausescreen")
			{
				PublishGlobalEvent("analytics", "gamepaused");
			}
			base.ApplyNewState ();
		}
		
		/// <summary>
		/// Only messages aimed at this element count. "minimap" becomes a per-level name, so on
		/// "firelevel" it becomes "minimapfirelevel". The current state is never re-entered.
		/// </summary>
		protected override void OnLocalStateMessage (GlobalMessage message)
		{
			if (Element != null && message.Element == Element)
			{
				string stateName = message.Event.Name;
				if (stateName == "minimap")
				{
					stateName += GameDataManager.CurrentLevel;
				}
				ElementState newState = Element.States.FirstOrDefault(s => s.Name == stateName);
				if (newState != null && newState != CurrentState)
				{
					SetState(newState);
				}
			}
		}
		
		protected override void OnStateMessage (GlobalMessage message)
		{
			string eventName = message.Event.Name;
			// Null when the event did not come from a pencil.
			var sender = message.Sender as PencilComponent;
			if (eventName == "minimap")
			{
				eventName += GameDataManager.CurrentLevel;
			}
			// Draw-start events set the current pencil, using "stickman" when there is no pencil
			// sender. Draw-starts from the armor pencil are dropped here entirely; armor reaches
			// drawstart through OnArmorStartMessage.
			if (eventName == "drawstart" || eventName == "stickmandrawstart" || eventName == "level1tutorialdrawstart" || eventName == "level2tutorialdrawstart")
			{
				if (sender == null)
				{
					_currentPencil = "stickman";
				}
				else 
				{
					if (sender.Type != "armor")
					{
						_currentPencil = sender.Type;
					}
					else
					{
						return;
					}
				}
				if (_stateComponent != null)
				{
					_stateComponent.CurrentPencil = _currentPencil;
				}
			}
			if (Element != null)
			{
				ElementState newState = Element.States.FirstOrDefault(s => s.Name == eventName);
				if (newState != null)
				{
					// Every case except the draw-start names returns. Only those draw-start names
					// reach the pencil checks below.
					switch (newState.Name)
					{
						case "winterlevelwin":
							GameDataManager.CompleteLevel("winter_level1");
							SetState(newState);
							return;
						case "drawstart":
						case "level1tutorialdrawstart":
						case "level2tutorialdrawstart":
							// The first axe use shows its instructions in place of drawing.
							if (!GameDataManager.GameData.AxeLearned && sender != null && sender.Type == "axe")
							{
								SetState("axeinstructions");
								return;
							}
							break;
						// On the first completion the skill is saved as learned, the game unpauses
						// without muting and drawing starts. Later completions just enter the done
						// state.
						case "axeinstructionsdone":
							if (!GameDataManager.GameData.AxeLearned)
							{
								GameDataManager.GameData.AxeLearned = true;
								GameDataManager.SaveGame();
								PublishGlobalEvent("ui", "unpausenomute");
								SetState("drawstart");
								return;
							}
							SetState(newState);
							return;
						case "keyinstructionsdone":
							if (!GameDataManager.GameData.KeyLearned)
							{
								GameDataManager.GameData.KeyLearned = true;
								GameDataManager.SaveGame();
								PublishGlobalEvent("ui", "unpausenomute");
								SetState("drawstart");
								return;
							}
							SetState(newState);
							return;
						case "fireinstructionsdone":
							if (!GameDataManager.GameData.FireLearned)
							{
								GameDataManager.GameData.FireLearned = true;
								GameDataManager.SaveGame();
								PublishGlobalEvent("ui", "unpausenomute");
								// While the tutorial gate is unburned, play goes back to the level
								// 1 tutorial drawing state.
								if (!GameDataManager.GameData.TutorialGateBurned)
								{
									SetState("level1tutorialdrawstart");
									return;
								}
								SetState("drawstart");
								return;
							}
							SetState(newState);
							return;
						case "cloudinstructionsdone":
							if (!GameDataManager.GameData.CloudLearned)
							{
								GameDataManager.GameData.CloudLearned = true;
								GameDataManager.SaveGame();
								PublishGlobalEvent("ui", "unpausenomute");
								SetState("drawstart");
								return;
							}
							SetState(newState);
							return;
						case "snowinstructionsdone":
							if (!GameDataManager.GameData.SnowCloudLearned)
							{
								GameDataManager.GameData.SnowCloudLearned = true;
								GameDataManager.SaveGame();
								PublishGlobalEvent("ui", "unpausenomute");
								SetState("drawstart");
								return;
							}
							SetState(newState);
							return;
						case "armorinstructionsdone":
							if (!GameDataManager.GameData.ArmorLearned)
							{
								GameDataManager.GameData.ArmorLearned = true;
								GameDataManager.SaveGame();
								PublishGlobalEvent("ui", "unpausenomute");
								// Until tutorial 2 is complete, play goes back to the level 2
								// tutorial drawing state.
								if (!GameDataManager.GameData.Tutorial2Complete)
								{
									SetState("level2tutorialdrawstart");
									return;
								}
								SetState("drawstart");
								return;
							}
							SetState(newState);
							return;
						default:
							SetState(newState);
							return;
					}
					// Gates draw-starts by pencil. The cloud pencil needs unlocking first and then
					// its instructions. An unlearned fire, key or snowcloud pencil opens its
					// instructions instead of drawstart. The stickman (null sender) goes straight
					// to the state.
					if (sender != null)
					{
						if (sender.Type == "cloud")
						{
							if (!GameDataManager.GameData.CloudPencilUnlocked)
							{
								SetState("buycloudpencil");
								return;
							}
							if (!GameDataManager.GameData.CloudLearned)
							{
								SetState("cloudinstructions");
								return;
							}
							SetState(newState);
							return;
						}
						if (!GameDataManager.GameData.FireLearned && sender.Type == "fire")
						{
							SetState("fireinstructions");
							return;
						}
						if (!GameDataManager.GameData.KeyLearned && sender.Type == "key")
						{
							SetState("keyinstructions");
							return;
						}
						if (!GameDataManager.GameData.SnowCloudLearned && sender.Type == "snowcloud")
						{
							SetState("snowinstructions");
							return;
						}
					}
					SetState(newState);
				}
			}
		}
		
		private void OnColorBuddyMessage (GlobalMessage message)
		{
			// Any message on the color buddy channel shows the diamond collect state.
			SetState("diamondcollect");
		}
		
		private void OnPageMessage (GlobalMessage message)
		{
			// Only the first page collected, with at most one saved page, shows the first-page
			// state.
			if (GameDataManager.GameData.Pages.Count <= 1)
			{
				SetState("firstpagecollect");
			}
		}
		
		/// <summary>
		/// Makes armor the current pencil and enters drawstart unless it is already current. On the
		/// bridge level before tutorial 2 it uses the tutorial drawing state instead. Nothing
		/// happens if the element has no "drawstart" state.
		/// </summary>
		protected override void OnArmorStartMessage (GlobalMessage message)
		{
			_currentPencil = "armor";
			if (_stateComponent != null)
			{
				_stateComponent.CurrentPencil = _currentPencil;
			}
			if (Element != null)
			{
				ElementState state = Element.States.FirstOrDefault(s => s.Name == "drawstart");
				if (state != null && state != CurrentState)
				{
					if (!GameDataManager.GameData.Tutorial2Complete && GameDataManager.CurrentLevel == "bridgelevel")
					{
						SetState("level2tutorialdrawstart");
						return;
					}
					SetState(state);
				}
			}
		}
		
		/// <summary>
		/// Makes cloud the current pencil. Until cloud drawing is learned it shows the instructions
		/// instead of drawstart. The unlock is not checked here.
		/// </summary>
		protected virtual void OnCloudStartMessage (GlobalMessage message)
		{
			_currentPencil = "cloud";
			if (_stateComponent != null)
			{
				_stateComponent.CurrentPencil = _currentPencil;
			}
			if (Element != null)
			{
				ElementState state = Element.States.FirstOrDefault(s => s.Name == "drawstart");
				if (state != null && state != CurrentState)
				{
					if (!GameDataManager.GameData.CloudLearned)
					{
						SetState("cloudinstructions");
						return;
					}
					SetState(state);
				}
			}
		}
		
		protected override void OnUIMessage (GlobalMessage message)
		{
			if (Element != null)
			{
				string eventName = message.Event.Name;
				switch (eventName)
				{
					case "backgroundpause":
						// Background pauses are ignored during gameover, cutscenes, level-unlock
						// screens, penguin instructions and the win screen.
						if (CurrentState.Name.Contains("gameover") || 
						    CurrentState.Name == "stopcutscene" ||
						    CurrentState.Name == "levelunlocked" ||
						    CurrentState.Name == "levelunlockedcontinue" ||
						    CurrentState.Name == "startcutscene" ||
						    CurrentState.Name == "penguininstructionsdone" ||
						    CurrentState.Name == "penguininstructions" ||
						    CurrentState.Name == "wingame")
						{
							return;
						}
						SetState("pausescreen");
						// Tells other "ui" listeners that the level itself handled the background
						// pause.
						Messenger.Publish<GlobalMessage>("ui", new GlobalMessage(this, new GlobalEvent{Type = "ui", Name = "backgroundpauselevel"}));
						break;
					case "showachievement":
						if (message.Element != null)
						{
							// The achievement key is the element name without its "achievement_"
							// prefix.
							string achievementKey = message.Element.Name.Replace("achievement_", "");
							Achievement achievement = null;
							if (GameDataManager.Achievements.AchievementList.TryGetValue(achievementKey, out achievement))
							{
								GameDataManager.SetCurrentAchievementStrings(achievement);
								// When no state or an info state is current, the state is cleared
								// and the refresh state is entered, so the panel restarts with the
								// new strings.
								if (CurrentState == null || CurrentState.Name == "achievementinfo" || CurrentState.Name == "achievementinforrefresh")
								{
									CurrentState = null;
									SetState("achievementinforefresh");
									return;
								}
								SetState("achievementinfo");
							}
						}
						break;
				}
			}
		}
		
		private void OnBackButtonMessage(GlobalMessage message)
		{
			// Back during a paused redraw cancels the redraw; anywhere else it returns to level
			// select.
			if (CurrentState.Name == "pauseredraw")
			{
				PublishGlobalEvent("state", "pauseredrawcancel");
				return;
			}
			PublishGlobalEvent("level", "levelselect");
		}
		
		protected override void Dispose (bool disposing)
		{
			// Removes the same subscriptions that LoadContent made, before the base class
			// disposes.
			Messenger.Unsubscribe<GlobalMessage> (Page, OnPageMessage);
			Messenger.Unsubscribe<GlobalMessage> ("puzzle", OnPuzzleMessage);
			Messenger.Unsubscribe<GlobalMessage> (ColorBuddy, OnColorBuddyMessage);
			Messenger.Unsubscribe<GlobalMessage> ("cloudstart", OnCloudStartMessage); 
			Messenger.Unsubscribe<GlobalMessage> ("ui", OnUIMessage);
			Messenger.Unsubscribe<GlobalMessage>("backbutton", OnBackButtonMessage);

			base.Dispose (disposing);
		}
	}
}
