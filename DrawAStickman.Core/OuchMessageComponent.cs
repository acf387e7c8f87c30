/*
 * Picks and shows the message that appears after the stickman dies, based on the death type read
 * from the shared GameDataManager when the component is created. SetText builds a localization key
 * from the death type plus a random entry number, puts the friend's name into the string and sizes
 * the component to it. A sprite of the repeat type instead reuses the text chosen last. A global
 * "ouchtest" message starts a preview in which Update steps through the entries of each death type
 * through TestText, 1.5 seconds each, and further messages pause or resume it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
//Ported to MonoGame

namespace DrawAStickman.Core
{
	public class OuchMessageComponent : TextComponent
	{
		public const string OuchMessage = "ouchmessage";
		/// <summary>
		/// A sprite of this type copies the previous message rather than choosing a new one.
		/// </summary>
		public const string OuchMessageRepeat = "ouchmessagerepeat";
		
		protected readonly GameDataManager _gameDataManager;
		/// <summary>
		/// Static, so every instance shares it: a repeat-type component shows whatever text any
		/// instance chose last, and it stays null until one has chosen.
		/// </summary>
		private static string _lastText;
		
		private bool _showAll = false;
		private bool _paused = false;
		
		/// <summary>
		/// Seconds left before the preview moves to the next entry.
		/// </summary>
		private double _testTextCounter = 0;
		
		/// <summary>
		/// Read from the shared game data at construction, so it reflects the death that just
		/// happened; preview mode overwrites it as it walks through the death types.
		/// </summary>
		private DeathType _deathType = DeathType.Generic;
		/// <summary>
		/// Entry number shown in preview, starting at 1; _maxEntry below is the last entry for the
		/// current death type.
		/// </summary>
		private int _currentEntry = 0;
		private int _maxEntry = 0;

		private Random _random = new Random();
		
		//How many each type of text there is. remember to update these! please!
		private int _genericPhrasesCount = 8;
		private int _firePhrasesCount = 7;
		private int _explosionPhrasesCount = 7;
		private int _electricPhrasesCount = 5;
		public int _armakilloPhrasesCount = 5;
		public int _dragonPhrasesCount = 9;
		public int _squishPhrasesCount = 9;
		public int _trollPhrasesCount = 12;
		public int _beesPhrasesCount = 4;
		public int _urchinPhrasesCount = 2;
		public int _zombiePhrasesCount = 3;
		public int _snowballPhrasesCount = 9;

		public OuchMessageComponent(Game game)
			: base(game)
		{
			_gameDataManager = game.Services.GetService<GameDataManager>();
			_deathType = _gameDataManager.LastDeathType;
			
			Messenger.Subscribe<GlobalMessage>("ouchtest", OnOuchTestMessage);
		}

		public override void SetText()
		{
			// Nothing is chosen until both a sprite and a font are present, so an earlier call
			// leaves the text unchanged.
			if (Sprite != null && _spriteFont != null)
			{
				if (Sprite.Type == OuchMessageRepeat)
				{
					_drawText = _lastText;
				}
				else
				{
					// Each numbered case appends a random entry number to a per-type key prefix,
					// with the count field as the upper bound passed to Random.Next.
					string key;
					switch (_deathType)
					{
					case DeathType.Explode:
						key = "explosionPhrases" + _random.Next(1, _explosionPhrasesCount);
						break;
					case DeathType.Fire:
						key = "firePhrases" + _random.Next(1, _firePhrasesCount);
						break;
					case DeathType.Electric:
						key = "electricPhrases" + _random.Next(1, _electricPhrasesCount);
                        break;
                    case DeathType.Armakillo:
                        key = "armakilloPhrases" + _random.Next(1, _armakilloPhrasesCount);
                        break;
                    case DeathType.Dragon:
                        key = "dragonPhrases" + _random.Next(1, _dragonPhrasesCount);
                        break;
                    case DeathType.Squish:
                        key = "squishPhrases" + _random.Next(1, _squishPhrasesCount);
                        break;
                    case DeathType.Troll:
                        key = "trollPhrases" + _random.Next(1, _trollPhrasesCount);
                        break;
                    case DeathType.Bees:
                        key = "beesPhrases" + _random.Next(1, _beesPhrasesCount);
                        break;
                    case DeathType.Urchin:
                        key = "urchinPhrases" + _random.Next(1, _urchinPhrasesCount);
                        break;
                    case DeathType.Zombie:
                        key = "zombiePhrases" + _random.Next(1, _zombiePhrasesCount);
                        break;
				    case DeathType.Snowball:
						key = "snowballPhrases" + _random.Next(1, _snowballPhrasesCount);
						break;
					// Friend deaths have no numbered entries: the key depends only on whether a
					// friend name is stored.
					case DeathType.Friend:
						if (_gameDataManager.GameData.FriendName != null)
						{
							key = "friendPhrase2";
						}
						else
						{
							key = "friendPhrase1";
						}
						break;
					default:
						key = "genericPhrases" + _random.Next(1, _genericPhrasesCount);
						break;
					}

					string finalString = _languageService.GetString(key);

					// The placeholder is replaced only when a name exists; otherwise the text
					// keeps the literal <friendname> tag.
					if (finalString.Contains("<friendname>") && GameDataManager.GameData.FriendName != null)
					{
						finalString = finalString.Replace("<friendname>", GameDataManager.GameData.FriendName);
					}
						
					// Also stored in the static field so a later repeat component shows this same
					// text.
					_lastText = _drawText = finalString;
				}

				SetSize(_drawText);
			}
		}
		
		/// <summary>
		/// Uses the same key selection as SetText, but with the given entry number instead of a
		/// random one, and logs the key and the resulting text so each localized string can be
		/// checked.
		/// </summary>
		public void TestText(int entry)
		{
			if (Sprite != null && _spriteFont != null)
			{
				if (Sprite.Type == OuchMessageRepeat)
				{
					_drawText = _lastText;
				}
				else
				{
					string key;
					switch (_deathType)
					{
					case DeathType.Explode:
						key = "explosionPhrases" + entry;
						break;
					case DeathType.Fire:
						key = "firePhrases" + entry;
						break;
					case DeathType.Electric:
						key = "electricPhrases" + entry;
						break;
					case DeathType.Armakillo:
						key = "armakilloPhrases" + entry;
						break;
					case DeathType.Dragon:
						key = "dragonPhrases" + entry;
						break;
					case DeathType.Squish:
						key = "squishPhrases" + entry;
						break;
					case DeathType.Troll:
						key = "trollPhrases" + entry;
						break;
					case DeathType.Bees:
						key = "beesPhrases" + entry;
						break;
					case DeathType.Urchin:
						key = "urchinPhrases" + entry;
						break;
					case DeathType.Zombie:
						key = "zombiePhrases" + entry;
						break;
					case DeathType.Snowball:
						key = "snowballPhrases" + entry;
						break;
					// The entry number is ignored here, so both preview steps for Friend show the
					// same text.
					case DeathType.Friend:
						if (_gameDataManager.GameData.FriendName != null)
						{
							key = "friendPhrase2";
						}
						else
						{
							key = "friendPhrase1";
						}
						break;
					default:
						key = "genericPhrases" + entry;
						break;
					}

					string finalString = _languageService.GetString(key);

					if (finalString.Contains("<friendname>") && GameDataManager.GameData.FriendName != null)
					{
						finalString = finalString.Replace("<friendname>", GameDataManager.GameData.FriendName);
					}

					_lastText = _drawText = finalString;
					Logger.Log("Key: " + key);
					Logger.Log("Value: " + finalString);
				}

				SetSize(_drawText);
			}
		}
		
		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			// Runs only in preview mode: counts the delay down and, once it reaches zero, moves to
			// the next entry.
			if (_showAll && !_paused)
			{
				if (_testTextCounter > 0)
				{
					_testTextCounter -= gameTime.ElapsedGameTime.TotalSeconds;
				}
				else
				{
					// Example: with _maxEntry 8, entries 1 to 8 each stay up about 1.5 seconds,
					// and the step after entry 8 moves _deathType to the next enum value and
					// starts again at entry 1.
					_testTextCounter = 1.5;
					_currentEntry++;
					if (_currentEntry > _maxEntry)
					{
						// Advances in enum order, so the preview visits the death types in the
						// order DeathType declares them.
						_deathType++;
						_currentEntry = 1;
						switch (_deathType)
						{
						case DeathType.Explode:
							_maxEntry = _explosionPhrasesCount;
							break;
						case DeathType.Fire:
							_maxEntry = _firePhrasesCount;
							break;
						case DeathType.Electric:
							_maxEntry = _electricPhrasesCount;
							break;
						case DeathType.Armakillo:
							_maxEntry = _armakilloPhrasesCount;
							break;
						case DeathType.Dragon:
							_maxEntry = _dragonPhrasesCount;
							break;
						case DeathType.Squish:
							_maxEntry = _squishPhrasesCount;
							break;
						case DeathType.Troll:
							_maxEntry = _trollPhrasesCount;
							break;
						case DeathType.Bees:
							_maxEntry = _beesPhrasesCount;
							break;
						case DeathType.Urchin:
							_maxEntry = _urchinPhrasesCount;
							break;
						case DeathType.Zombie:
							_maxEntry = _zombiePhrasesCount;
							break;
						case DeathType.Snowball:
							_maxEntry = _snowballPhrasesCount;
							break;
						case DeathType.Friend:
							// Two entries, matching the two friend keys used by TestText.
							_maxEntry = 2;
							break;
						default:
							_maxEntry = _genericPhrasesCount;
							break;
						}
					}
					TestText(_currentEntry);
				}
			}
		}

		/// <summary>
		/// The first message starts the preview; each later one toggles the pause and leaves the
		/// position unchanged.
		/// </summary>
		public void OnOuchTestMessage(GlobalMessage message)
		{
			if (!_showAll)
			{
				_showAll = true;
				// Starting from DeathType.None selects the default case below, so the preview
				// opens with the generic phrases.
				_deathType = DeathType.None;
				_currentEntry = 1;
				_testTextCounter = 1.5;
				switch (_deathType)
				{
				case DeathType.Explode:
					_maxEntry = _explosionPhrasesCount;
					break;
				case DeathType.Fire:
					_maxEntry = _firePhrasesCount;
					break;
				case DeathType.Electric:
					_maxEntry = _electricPhrasesCount;
					break;
				case DeathType.Armakillo:
					_maxEntry = _armakilloPhrasesCount;
					break;
				case DeathType.Dragon:
					_maxEntry = _dragonPhrasesCount;
					break;
				case DeathType.Squish:
					_maxEntry = _squishPhrasesCount;
					break;
				case DeathType.Troll:
					_maxEntry = _trollPhrasesCount;
					break;
				case DeathType.Bees:
					_maxEntry = _beesPhrasesCount;
					break;
				case DeathType.Urchin:
					_maxEntry = _urchinPhrasesCount;
					break;
				case DeathType.Zombie:
					_maxEntry = _zombiePhrasesCount;
					break;
				case DeathType.Snowball:
					_maxEntry = _snowballPhrasesCount;
					break;
				default:
					_maxEntry = _genericPhrasesCount;
					break;
				}
				// Shows entry 1 at once; Update then waits the 1.5 seconds set above before
				// stepping.
				TestText(_currentEntry);
			}
			else
			{
				_paused = !_paused;
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			// Pairs with the subscription made in the constructor.
			Messenger.Unsubscribe<GlobalMessage>("ouchtest", OnOuchTestMessage);
		}
	}
}
