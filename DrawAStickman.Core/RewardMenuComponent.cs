/*
 * Grants the reward for the last played level once, when the menu loads. The reward is given only
 * if that level is completed, its reward is not yet recorded, and Constants has a reward key for
 * it. A granted reward switches the element to show, records the level and saves the game.
 * CreateSprites then builds the element's sprites and skips icons that do not match the reward.
 */
using System;
using Microsoft.Xna.Framework;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
	public class RewardMenuComponent : ElementComponent
	{
		private string _reward;

		public RewardMenuComponent (Game game)
			: base(game)
		{

		}

		protected override void LoadContent ()
		{
			base.LoadContent ();

			string lastLevel = GameDataManager.GameData.LastLevel;

			// The && chain short-circuits. If the level is incomplete or already rewarded,
			// TryGetValue never runs and _reward stays null. If the key is missing, _reward is set
			// to null. Either way, CreateSprites treats a null _reward as no reward.
			if (GameDataManager.GameData.LevelsCompleted.Contains (lastLevel) && 
				!GameDataManager.GameData.LevelRewardsRecieved.Contains (lastLevel) &&
				Constants.LevelRewardKeys.TryGetValue (lastLevel, out _reward))
			{
				bool win = false;

				switch (_reward)
				{
				case "armorname1.1":
					{
						GameDataManager.GivePowerUp (PowerUp.Armor, 1);
						win = true;
					}
					break;

				case "armor5name1.1":
					{
						GameDataManager.GivePowerUp (PowerUp.Armor, 5);
						win = true;
					}
					break;

				case "revivename1.1":
					{
						GameDataManager.GivePowerUp (PowerUp.Revive, 1);
						win = true;
					}
					break;

				case "revive5name1.1":
					{
						GameDataManager.GivePowerUp (PowerUp.Revive, 5);
						win = true;
					}
					break;

				// All four diamond keys share one path. The amount comes from DiamondsByTextKey,
				// and a key missing from that table grants nothing.
				case "diamondsreward":
				case "diamonds1name1.1":
				case "diamonds2name1.1":
				case "diamonds3name1.1":
					{
						int amount;
						if (Constants.DiamondsByTextKey.TryGetValue (_reward, out amount))
						{
							GameDataManager.AddDiamonds (amount, false);
							win = true;
						}
						break;
					}
				}

				// Recording the level after the grant makes the reward one-time. An unmatched key
				// records nothing, so the level is checked again on the next load.
				if (win)
				{
					SetState("show");     
					GameDataManager.GameData.LevelRewardsRecieved.Add(lastLevel);

					GameDataManager.SaveGame();
				}
			}
		}

		public override void CreateSprites (Sprite sprite)
		{
			// Sprites take their frame count from the current state.
			sprite.MaxFrame = _stateComponent.State.MaxFrame;

			switch (sprite.Type)
			{
			case "text":
				{
					var spriteComponent = new TextComponent (Game) 
					{
						Element = this.Element, 
						Sprite = sprite, 
					};

					_stateComponent.Sprites.Add (spriteComponent);
					spriteComponent.Initialize ();
				}
				break;			

			// The splat needs any reward key. Each icon needs one exact key: armor matches only
			// the single-armor reward, not armor5name1.1, and the same holds for revive. A failed
			// check leaves that sprite out entirely.
			case "rewardsplat":
				{
					if (string.IsNullOrEmpty (_reward)) 
					{
						break;
					}
					goto case "sprite";
				}

			case "armor":
				{
					if (_reward != "armorname1.1")
					{
						break;
					}
					goto case "sprite";
				}

			case "revive":
				{
					if (_reward != "revivename1.1")
					{
						break;
					}
					goto case "sprite";
				}

			case "diamond":
				{
					if (_reward != "diamondsreward")
					{
						break;
					}
					goto case "sprite";
				}

			// Unknown sprite types fall through to a plain SpriteComponent.
			case "sprite":
			default:
				{
					var spriteComponent = new SpriteComponent (Game) 
						{
							Element = this.Element, 
							Sprite = sprite, 
						};

					_stateComponent.Sprites.Add (spriteComponent);
					spriteComponent.Initialize ();
				}
				break;
			}
		}
	}
}
