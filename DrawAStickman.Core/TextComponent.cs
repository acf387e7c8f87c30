/*
 * Draws a localized string inside its element's bounds as a sprite component. LoadContent loads
 * the font and screen scale, then calls SetText. SetText uses InitialText as given, or localizes
 * Sprite.Text and fills placeholder tags from GameDataManager and game constants. SetSize stores
 * the scaled measured size, which Update uses to place the text by alignment. Draw scales the text
 * the same way, so the placement matches. Reset recomputes the text, which lets
 * LoadingScreenComponent refresh it after game data changes.
 */
namespace DrawAStickman.Core
{
    using Json;
    using System;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class TextComponent : SpriteComponent
    {
        public const string Text = "text";

        protected readonly ILanguageService _languageService;
        protected SpriteFont _spriteFont;
        protected string _drawText;
        /// <summary>
        /// Element names whose left-aligned text is also centered vertically; the constructor fills
        /// it with "title_review".
        /// </summary>
        private string[] _verticalAlignElements;
		/// <summary>
		/// When non-empty, this is shown exactly as given, with no localization or placeholder
		/// replacement.
		/// </summary>
		public string InitialText;
        /// <summary>
        /// Set to Screen.Scale / 0.5, so a scale of 0.5 gives 1 and a scale of 1.0 gives 2.
        /// </summary>
        private float _scaleMod;
        
        public string DrawText
        {
            get { return _drawText; }
        }

        /// <summary>
        /// Measured text size after scaling; it keeps its previous value when the new text is
        /// empty.
        /// </summary>
        protected Vector2 _size = Vector2.Zero;
		private Vector2 _location = Vector2.Zero;

		public TextComponent(Game game) : base(game)
		{
			_languageService = game.Services.GetService<ILanguageService>();
            _verticalAlignElements = new[] { "title_review" };
			PostSpotLight = true;
		}

		protected override void LoadContent()
		{
            base.LoadContent();

            if (Sprite != null)
			{
				// Uses FontSize.Medium when the sprite gives no size.
				_spriteFont = Content.LoadFont(Sprite.FontSize ?? FontSize.Medium);
                // Example: a measured "X" height of 30 sets a line spacing of 24.
                _spriteFont.LineSpacing = (int)(_spriteFont.MeasureString("X").Y * 0.8); // Lines are normally white space on the top/bottom.
                _scaleMod = Screen.Scale / 0.5f;
				SetText();
			}
		}

        /// <summary>
        /// Shows the given text directly, skipping localization and placeholders.
        /// </summary>
        public virtual void SetText(string text)
        {
			_drawText = text;
			SetSize(_drawText);
        }

		public virtual void SetText()
        {
			if (!string.IsNullOrEmpty(InitialText))
			{
				_drawText = InitialText;
				SetSize(_drawText);
			} 
			else if (_spriteFont != null && !string.IsNullOrEmpty(Sprite.Text))
			{
				var text = Sprite.Text;

				// The element name is lowercased and inserted before localization, so the replaced
				// string is what GetString receives.
				if (text.Contains("<aselementname>") && Element != null)
				{
					text = text.Replace("<aselementname>", Element.Name.ToLowerInvariant());
				}

				_drawText = _languageService.GetString(text);

				// Tags are only processed when the localized text contains '<'. Each tag is
				// checked in a fixed order, and a tag whose source value is null stays in the text
				// unchanged.
				if (_drawText.Contains("<"))
				{
					if (_drawText.Contains("<packagename>"))
					{
						_drawText = _drawText.Replace("<packagename>", StickmanGame.PackageName);
					}

					if (_drawText.Contains("<version>"))
					{
						_drawText = _drawText.Replace("<version>", StickmanGame.VersionNumber);
					}

					if (_drawText.Contains("<exitsfound>"))
					{
						var found = GameDataManager.GetExitsFound(GameDataManager.CurrentLevel);
						// Formats the two components as "X/Y", for example 2 and 5 give "2/5".
						_drawText = _drawText.Replace("<exitsfound>", found.X + "/" + found.Y);
					}

					if (_drawText.Contains("<levelreward>"))
					{
						string rewardTextKey;
						// If LastLevel has no entry, the key stays null and "<levelreward>" is
						// left as is.
						Constants.LevelRewardKeys.TryGetValue(GameDataManager.GameData.LastLevel, out rewardTextKey);

						if (!string.IsNullOrEmpty(rewardTextKey))
						{
							_drawText = _drawText.Replace("<levelreward>", _languageService.GetString(rewardTextKey));
						}
					}

					if (_drawText.Contains("<puzzlecost>"))
					{
						// Numeric values are formatted with the current culture.
						_drawText = _drawText.Replace("<puzzlecost>", GameDataManager.PuzzleUnlockCost.ToString(CultureInfo.CurrentCulture));
					}

					if (_drawText.Contains("<friendname>") && GameDataManager.GameData.FriendName != null)
					{
						_drawText = _drawText.Replace("<friendname>", GameDataManager.GameData.FriendName);
					}

					if (_drawText.Contains("<colorcost>"))
					{
						_drawText = _drawText.Replace("<colorcost>", GameDataManager.AllColorsCost.ToString(CultureInfo.CurrentCulture));
					}

					if (_drawText.Contains("<diamonds>"))
					{
						_drawText = _drawText.Replace("<diamonds>", GameDataManager.GameData.Diamonds.ToString(CultureInfo.CurrentCulture));
					}

					if (_drawText.Contains("<revivecost>"))
					{
						var revive = GameDataManager.GetPowerUpPrice(PowerUpPackage.Revive);
						_drawText = _drawText.Replace("<revivecost>", revive.ToString(CultureInfo.CurrentCulture));
					}

					if (_drawText.Contains("<unlocktext>") && GameDataManager.JustUnlocked != null)
					{
						_drawText = _drawText.Replace("<unlocktext>", GetLevelName(GameDataManager.JustUnlocked));
					}

					if (_drawText.Contains("<enteringlevel>") && GameDataManager.CurrentLevel != null)
					{
						_drawText = _drawText.Replace("<enteringlevel>", GetLevelName(GameDataManager.CurrentLevel));
					}

					if (_drawText.Contains("<levelhint>") && GameDataManager.CurrentLevel != null)
					{
						_drawText = _drawText.Replace("<levelhint>", GetHint(GameDataManager.CurrentLevel));
					}

					if (_drawText.Contains("<achievementget>") && GameDataManager.AchievementName != null)
					{
						_drawText = _drawText.Replace("<achievementget>", GameDataManager.AchievementName);
					}

					if (_drawText.Contains("<achievementname>") && GameDataManager.AchievementName != null)
					{
						_drawText = _drawText.Replace("<achievementname>", GameDataManager.AchievementName);
					}

					if (_drawText.Contains("<achievementdescription>") && GameDataManager.AchievementDescription != null)
					{
						_drawText = _drawText.Replace("<achievementdescription>", GameDataManager.AchievementDescription);
					}

					if (_drawText.Contains("<achievementpoints>") && GameDataManager.AchievementPoints != null)
					{
						_drawText = _drawText.Replace("<achievementpoints>", GameDataManager.AchievementPoints);
					}

					if (_drawText.Contains("<achievementstats>"))
					{
						_drawText = _drawText.Replace("<achievementstats>", GameDataManager.AchievementStats);
					}

					if (_drawText.Contains("<puzzlestats>"))
					{
						_drawText = _drawText.Replace("<puzzlestats>", GameDataManager.PuzzleStats);
					}

					if (_drawText.Contains("<revive>"))
					{
						int revive = 0;
						// A power-up that is not owned leaves revive at 0, so the tag becomes "0".
						GameDataManager.PowerUpsOwned.TryGetValue(PowerUp.Revive, out revive);
						_drawText = _drawText.Replace("<revive>", revive.ToString());
					}

                    if(_drawText.Contains("<hintcost>"))
                    {
                        _drawText = _drawText.Replace("<hintcost>", Constants.HintCost.ToString());
                    }
				}

				// Measures the final text after all replacements.
				SetSize(_drawText);
	        }
        }

		/// <summary>
		/// Example: a measured size of 100x20 with ScaleX 1.5 and _scaleMod 2 becomes 300x60.
		/// Without ScaleX it becomes 200x40.
		/// </summary>
		protected void SetSize(string text)
		{
            if (!string.IsNullOrEmpty(text))
            {
                _size = _spriteFont.MeasureString(text);

                if (Element != null && Element.ScaleX.HasValue)
                {
                    _size *= Element.ScaleX.Value * _scaleMod;
                }
                else
                {
                    _size *= _scaleMod;
                }
            }
		}

		public override void Update(GameTime gameTime)
		{
			// Changes the text position using the measured size, which includes the optional "ScaleX" value
			base.Update(gameTime);

			// Without an element there are no bounds, so the location keeps its previous value.
			if (Element != null)
            {
				if (Sprite != null && Sprite.TextAlignment.HasValue)
				{
					switch (Sprite.TextAlignment.Value)
					{
						case HorizontalAlignment.Left:
							// Left alignment uses the top-left corner of the bounds.
							_location = new Vector2(Bounds.X, Bounds.Y);

                            if (_verticalAlignElements.Contains(Element.Name))
                            {
                                _location.Y = Bounds.Y + ((Bounds.Height - _size.Y) / 2);
                            }

							break;
						case HorizontalAlignment.Center:
							// Example: Bounds.X 100, width 200 and text width 80 put the text at X
							// 160.
							_location = new Vector2(Bounds.X + ((Bounds.Width - _size.X) / 2), Bounds.Y + ((Bounds.Height - _size.Y) / 2));
							break;
						case HorizontalAlignment.Right:
							// The right edge of the text lines up with the right edge of the
							// bounds, centered vertically.
							_location = new Vector2(Bounds.X + Bounds.Width - _size.X, Bounds.Y + ((Bounds.Height - _size.Y) / 2));
							break;
					}
				}
				else
				{
					// With no alignment set, the text is centered on both axes.
					_location = new Vector2(Bounds.X + ((Bounds.Width - _size.X) / 2), Bounds.Y + ((Bounds.Height - _size.Y) / 2));
				}
            }
		}

        public override void Draw(GameTime gameTime)
        { 
            base.Draw(gameTime);

            // Nothing is drawn while fully transparent, before the font loads, or with empty text.
            if (Sprite != null && Element != null && Alpha != 0 && _spriteFont != null &&
                !string.IsNullOrEmpty(_drawText))
            {
                var color = Sprite.TextColor ?? Color.White;

                // Uses the same scale as SetSize, so the drawn size matches the _size used for
                // placement. A ScaleX of exactly 1 falls through to the _scaleMod branch.
                if (Element.ScaleX != null && Element.ScaleX != 1)
                {
                    SpriteBatch.DrawString(_spriteFont, _drawText, _location, color.ApplyAlpha(Alpha), 0, Vector2.Zero, Element.ScaleX.Value * _scaleMod, SpriteEffects.None, 0);
                }
                else if (_scaleMod != 1f)
                {
                    SpriteBatch.DrawString(_spriteFont, _drawText, _location, color.ApplyAlpha(Alpha), 0, Vector2.Zero, _scaleMod, SpriteEffects.None, 0);
                }
                else
                {
                    SpriteBatch.DrawString(_spriteFont, _drawText, _location, color.ApplyAlpha(Alpha));
                }
            }
        }

        /// <summary>
        /// Recomputes the text, so placeholders pick up current game data.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            SetText();
        }

        /// <summary>
        /// Listed levels map to "levelname_" plus the name, for example "firelevel" becomes
        /// "levelname_firelevel". Unlisted names fall back to "levelname_default".
        /// </summary>
        public string GetLevelName(string levelName)
        {
            switch (levelName)
            {
                case "firelevel":
                case "bridgelevel":
                case "cloudlevel":
                case "bucketlevel":
                case "lavalevel":
                case "winduplevel":
                case "trolllevel":
                case "cannonlevel":
                case "dragonlevel":
                case "bosslevel":
                case "docklevel":
                case "beeslevel":
                case "spookylevel":
                case "puzzlelevel":
                case "puzzle_boss":
                case "trophylevel":
                case "winter_level1":
                    return _languageService.GetString("levelname_" + levelName);
                case "levelselect":
                    return _languageService.GetString("levelname_levelselect");
                case "endgamelevel":
                    return _languageService.GetString("theend");
                default:
                    return _languageService.GetString("levelname_default");
            }
        }

        /// <summary>
        /// Listed levels use "hint_" plus the name, and all others use "hint_default". SetText
        /// replaces "&lt;friendname&gt;" before "&lt;levelhint&gt;", so the hint fills that tag
        /// itself.
        /// </summary>
        public string GetHint(string levelName)
        {
            string key;

            switch (levelName)
            {
                case "firelevel":
                case "bridgelevel":
                case "cloudlevel":
                case "bucketlevel":
                case "winduplevel":
                case "lavalevel":
                case "trolllevel":
                case "dragonlevel":
                case "cannonlevel":
                case "spookylevel":
                case "beeslevel":
                case "docklevel":
                case "bosslevel":
                case "puzzlelevel":
                case "trophylevel":
                case "winter_level1":
                    key = "hint_" + levelName;
                    break;
                default:
                    key = "hint_default";
                    break;
            }

            var hint = _languageService.GetString(key);

            if (hint.Contains("<friendname>") && GameDataManager.GameData.FriendName != null)
            {
                hint = hint.Replace("<friendname>", GameDataManager.GameData.FriendName);
            }

            return hint;
        }
    }
}
