/*
 * An on-screen name-entry keyboard that slides up from the bottom of the screen, takes letters
 * from either the physical keyboard or touch/click, and stores the result as the friend's name.
 * Show pauses the level and starts the slide-in. Update then moves the panel, handles input and
 * runs the highlight and shake timers. Enter calls Finished, which saves the name, announces it
 * over the Messenger and starts the slide-out. When the panel is fully off-screen, Update unpauses
 * the level and gives input back to the game. SetupKeyboard builds the layout in the constructor,
 * and SetupOffsets has to wait until LoadContent has loaded the font.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
	public class KeyboardComponent : BaseDrawableGameComponent
	{
		private SpriteFont _spriteFont;
		/// <summary>
		/// Seconds a pressed key stays marked through JustPressed; it is also how long a shake
		/// lasts.
		/// </summary>
		private float _pressTime = 0.25f;

		private List<SimpleKey> _keys;
		private SimpleKey _backSpace;
		private SimpleKey _space;
		private SimpleKey _enter;

		private string _prompt;
		private float _promptWidth;
		private string _textField;
		/// <summary>
		/// Layout unit equal to one third of a key's height; every gap, margin and row position is
		/// a multiple of it.
		/// </summary>
		private int _thirdOfKey;

		/// <summary>
		/// Characters allowed in the text field. Typing past it shakes the panel instead of adding
		/// text.
		/// </summary>
		private int _maxLength = 10;

		private float _elapsed;
		private bool _appearing;
		private bool _hiding;
		private float _slideY;

		private Vector2 _lockPosition;
		private float _shakeCounter;

		/// <summary>
		/// Keyboard state from the previous visible frame, so only keys that went down this frame
		/// count as presses.
		/// </summary>
		private KeyboardState _oldKeyboardState;
		private int _promptOffsetY;

		private Image _keyTexture;
		private Image _enterTexture;
		private Image _spaceTexture;
		private Image _backgroundTexture;
		private Image _topTexture;
		private Image _nameBlankTexture;

		private Color _grayColor;
		private Color _orangeColor;
		
		/// <summary>
		/// The typing area sits to the right of the prompt with two units of padding and four units
		/// taken from the width. It is one key tall (three units) in the prompt row.
		/// </summary>
		private Rectangle _textFieldBounds
		{
			get
			{
				return new Rectangle(
					(int)(X + _promptWidth + (_thirdOfKey * 2)),
					(int)Y + _thirdOfKey,
					(int)(Width - _promptWidth - (_thirdOfKey * 4)),
					_thirdOfKey * 3);
			}
		}

		public KeyboardComponent(Game game)
			: base(game)
		{
			SetupKeyboard();

			Visible = false;

			// Drawn after every other component so the dimming overlay and panel cover the scene;
			// UpdateOrder 0 puts its Update ahead of components with a higher order.
			DrawOrder = int.MaxValue;
			UpdateOrder = 0;
		}

		protected override void LoadContent()
		{
			base.LoadContent();

			_spriteFont = Content.LoadFont(FontSize.Small);
			// Label offsets and the prompt offset depend on font metrics, so they can only be
			// computed once the font exists.
			SetupOffsets();

			_keyTexture = Content.LoadTexture("keyboard_key", true);
			_enterTexture = Content.LoadTexture("keyboard_enter", true);
			_spaceTexture = Content.LoadTexture("keyboard_space", true);
			_backgroundTexture = Content.LoadTexture("graybackground", false);
			_nameBlankTexture = Content.LoadTexture("tiled_keyboard_blank", false);
			_topTexture = Content.LoadTexture("tiled_keyboard_top", false);


			_grayColor = "726865".ToColor().Value;
			_orangeColor = "e76f05".ToColor().Value;
		}

		/// <summary>
		/// Keys are placed at small offsets from the panel's own corner, not at screen positions.
		/// The vertical budget is 17 units: a 1-unit margin, then four 3-unit rows (prompt and
		/// three key rows), each followed by a 1-unit gap.
		/// </summary>
		public void SetupKeyboard()
		{
			_keys = new List<SimpleKey>();
			_textField = "";

			string firstRow = "QWERTYUIOP";
			string secondRow = "ASDFGHJKL";
			string thirdRow = "ZXCVBNM";

			// Starts the panel just below the screen so Show can slide it up to _slideY, which
			// leaves the lower half visible.
			Y = Screen.Height;
			Height = Y * .5f;
			_lockPosition.Y = _slideY = Y - Height;

			// Example: a 480-pixel-high screen gives Height 240 and _thirdOfKey 14. Keys are then
			// 42 high, and the key rows start at 70, 126 and 182.
			_thirdOfKey = (int)(Height / 17);

			Width = Screen.Width;
			_lockPosition.X = 0;

			int xIndex = 0;
			int height = _thirdOfKey * 3;
			// Divides the width among ten letters plus two key widths of slack, then removes one
			// gap. On an 800-pixel width this gives 800/12 - 14 = 52 pixels, with a 66-pixel step
			// between keys.
			int width = (int)(Width / (firstRow.Length + 2) - _thirdOfKey);
			
			int x;
			int rowIndex = 1;
			int y = _thirdOfKey * rowIndex;

			// Skips the prompt row (units 1 to 4), so the first key row begins at unit 5.
			rowIndex += 4;
			y = _thirdOfKey * rowIndex;

			foreach (var c in firstRow)
			{
				x = _thirdOfKey + (xIndex * (width + _thirdOfKey));

				_keys.Add(new SimpleKey()
				{
					Label = c.ToString(),
					Parent = this,
					X = x,
					Y = y,
					Width = width,
					Height = height,
				});

				xIndex++;
			}

			// Backspace takes the eleventh slot of the top row, right after P.
			x = _thirdOfKey + (xIndex * (width + _thirdOfKey));
			_backSpace = new SimpleKey()
			{
				Label = "<",
				Parent = this,
				X = x,
				Y = y,
				Width = width,
				Height = height,
			};
			xIndex = 0;

			rowIndex += 4;
			y = (_thirdOfKey * rowIndex);

			foreach (var c in secondRow)
			{
				// Each lower row is indented one more unit than the row above it.
				x = (_thirdOfKey * 2) + (xIndex * (width + _thirdOfKey));
				_keys.Add(new SimpleKey()
				{
					Label = c.ToString(),
					Parent = this,
					X = x,
					Y = y,
					Width = width,
					Height = height,
				});

				xIndex++;
			}

			x = (_thirdOfKey * 2) + (xIndex * (width + _thirdOfKey));
			// Enter follows L and is three keys wide.
			_enter = new SimpleKey()
			{
				Label = "ENTER",
				Parent = this,
				X = x,
				Y = y,
				Width = width * 3,
				Height = height,
			};
			xIndex = 0;
			rowIndex += 4;
			y = (_thirdOfKey * rowIndex);

			foreach (var c in thirdRow)
			{
				x = (_thirdOfKey * 3) + (xIndex * (width + _thirdOfKey));
				_keys.Add(new SimpleKey()
				{
					Label = c.ToString(),
					Parent = this,
					X = x,
					Y = y,
					Width = width,
					Height = height,
				});

				xIndex++;
			}

			x = (_thirdOfKey * 3) + (xIndex * (width + _thirdOfKey));
			// Space follows M and is four keys wide.
			_space = new SimpleKey()
			{
				Label = "SPACE",
				Parent = this,
				X = x,
				Y = y,
				Width = width * 4,
				Height = height,
			};
		}

		/// <summary>
		/// Does nothing until a font is loaded. Each key is written back into the list after
		/// SetLabelOffset so the updated key is what gets stored.
		/// </summary>
		public void SetupOffsets()
		{
			if (_spriteFont != null)
			{
				for (int i = 0; i < _keys.Count; i++)
				{
					var key = _keys[i];
					key.SetLabelOffset(_spriteFont);
					_keys[i] = key;
				}

				_space.SetLabelOffset(_spriteFont);
				_enter.SetLabelOffset(_spriteFont);
				_backSpace.SetLabelOffset(_spriteFont);

				var height = _spriteFont.MeasureString(" ").Y;
				// Centres one line of text in a three-unit row. For example, a 42-pixel row with
				// 20-pixel text gives an offset of 11.
				_promptOffsetY = (int)(((_thirdOfKey * 3) - height) * .5f);
			}
		}

		public override void Update(GameTime gameTime)
		{
			_elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

			base.Update(gameTime);

			// These three highlight timers run down on every frame, even while the panel is hidden
			// or sliding.
			if (_backSpace.JustPressed > 0)
				_backSpace.JustPressed -= _elapsed;

			if (_enter.JustPressed > 0)
				_enter.JustPressed -= _elapsed;

			if (_space.JustPressed > 0)
				_space.JustPressed -= _elapsed;

			if (_appearing)
			{
				if (Y > _slideY)
				{
					// Slides at 1500 pixels per second. It may overshoot _slideY, but once the
					// slide ends the visible branch snaps back to the lock position. No input is
					// read while the panel is sliding.
					Y -= 1500 * _elapsed;
				}
				else
				{
					_appearing = false;
				}

				return;
			}

			if (_hiding)
			{
				if (Y < Screen.Height)
				{
					Y += 1500 * _elapsed;
				}
				else
				{
					// Runs only once the panel is fully off-screen: it gives input back to the
					// game and unpauses the level paused by Show.
					InputManager.AllowAction = true;

					Messenger.Publish(
						"levelpause",
						new GlobalMessage(
							this,
							new GlobalEvent()
							{
								Name = "unpause",
								Type = "levelpause"
							}));
					Visible = false;
					_hiding = false;
				}

				return;
			}

			if (Visible)
			{
				if (_shakeCounter > 0)
				{
					_shakeCounter -= _elapsed;

					// The position jumps 10 pixels right or left every 0.05 seconds of the
					// countdown. The sign depends on the remainder, so the panel can drift a
					// little until the lock position is restored.
					if (_shakeCounter % 0.1 > 0.05)
					{
						X += 10;
					}
					else
					{
						X -= 10;
					}
				}
				else
				{
					X = _lockPosition.X;
					Y = _lockPosition.Y;
				}

				#region Keyboard Input

				var ks = Keyboard.GetState();
				var keys = ks.GetPressedKeys();

				foreach (var key in keys)
				{
					// Acts only on keys not held last frame, so holding a key adds just one
					// character.
					if (!_oldKeyboardState.IsKeyDown(key))
					{
						if (key == Keys.Space)
						{
							OnSpace();
						}
						else if (key == Keys.Back)
						{
							OnBackspace();
						}
						else if (key == Keys.Enter)
						{
							OnEnter();
						}
						else if (key.ToString().Length == 1)
						{
							char c = key.ToString()[0];
							int i = (int)c;

							//keys A-Z
							if (i >= 65 || i <= 90)
							{
								if (_textField.Length < _maxLength)
								{
									_textField += c.ToString();

									for (int k = 0; k < _keys.Count; k++)
									{
										var kKey = _keys[k];

										if (kKey.Label == c.ToString())
										{
											kKey.JustPressed = _pressTime;
											_keys[k] = kKey;
											break;
										}
									}
								}
								else
								{
									StartShake();
								}
							}
						}
					}
				}

				// Stored only while visible, so edge detection restarts from whatever was held
				// during the last visible frame.
				_oldKeyboardState = ks;

				#endregion

				#region Touch Input

				InputManager.InUse = true;
				// Cleared on every visible frame so taps on the keyboard don't also reach the game
				// underneath; it is set back only at the end of the slide-out.
				InputManager.AllowAction = false;

				// Each letter key's highlight timer runs down here. In the same pass, a fresh tap
				// inside the key's bounds adds its label or, at full length, starts a shake.
				for (int i = 0; i < _keys.Count; i++)
				{
					var key = _keys[i];

					if (key.JustPressed > 0)
						key.JustPressed -= _elapsed;

					if (InputManager.JustPressed)
					{
						if (key.Bounds.Contains(InputManager.ScreenPosition))
						{
							if (_textField.Length < _maxLength)
							{
								key.JustPressed = _pressTime;
								_textField += key.Label;
							}
							else
							{
								StartShake();
							}
						}
					}

					_keys[i] = key;
				}

				// The special keys are tested separately; a tap on them follows the same rules as
				// the hardware keys.
				if (InputManager.JustPressed)
				{
					if (_space.Bounds.Contains(InputManager.ScreenPosition))
					{
						OnSpace();
					}

					if (_backSpace.Bounds.Contains(InputManager.ScreenPosition))
					{
						OnBackspace();
					}

					if (_enter.Bounds.Contains(InputManager.ScreenPosition))
					{
						OnEnter();
					}
				}

				#endregion
			}
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			if (Visible)
			{
				if (_spriteFont != null)
				{
					// Dims the whole screen behind the panel with translucent black.
					SpriteBatch.Draw(
						StickmanGame.Pixel.Texture,
						Screen.Bounds,
						Color.Black.ApplyAlpha(100));

					var topRect = new Rectangle(Bounds.X, Bounds.Y + 4, Bounds.Width, _topTexture.Texture.Height - 2);
					// The source rectangles match the destination sizes, so the textures are drawn
					// at their own pixel scale and not stretched over the panel.
					var topIntersect = new Rectangle(0, 0, Bounds.Width, _topTexture.Texture.Height);

					SpriteBatch.Draw(
						_topTexture.Texture,
						topRect,
						topIntersect,
						Color.White);

					var backgroundRect = new Rectangle(Bounds.X, Bounds.Y + topRect.Height, Bounds.Width, Bounds.Height - topRect.Height);
					var backgroundIntersect = new Rectangle(0, 0, Bounds.Width, Bounds.Height - topRect.Height);

					SpriteBatch.Draw(
						_backgroundTexture.Texture,
						backgroundRect,
						backgroundIntersect,
						Color.White);

					SpriteBatch.DrawString(
						_spriteFont,
						_prompt,
						new Vector2(X + _thirdOfKey, Y + _thirdOfKey + _promptOffsetY),
						_orangeColor);

					// The blank name texture is aligned to the bottom of the typing area, using
					// its own height.
					var textFieldRect = new Rectangle(
						_textFieldBounds.X, 
						_textFieldBounds.Bottom - _nameBlankTexture.Texture.Height, 
						_textFieldBounds.Width, 
						_nameBlankTexture.Texture.Height);
					var textFieldIntersect = new Rectangle(0, 0, textFieldRect.Width, textFieldRect.Height);
					SpriteBatch.Draw(
						_nameBlankTexture.Texture,
						textFieldRect,
						textFieldIntersect,
						Color.White);

					SpriteBatch.DrawString(
						_spriteFont,
						_textField,
						new Vector2(_textFieldBounds.X, _textFieldBounds.Y + _promptOffsetY),
						_orangeColor);

					foreach (var key in _keys)
					{
						if (_keyTexture.SpriteTile != null)
						{
							SpriteBatch.Draw(_keyTexture.Texture, key.Bounds, 
								_keyTexture.SpriteTile.Frame,
								key.color);
						}
						else
						{
							SpriteBatch.Draw(_keyTexture.Texture, key.Bounds, key.color);
						}
						SpriteBatch.DrawString(_spriteFont,
							key.Label.ToString(), key.LabelPosition, _grayColor);
					}

					// Enter and Space show only their textures; Backspace also gets its "<" label
					// drawn as text.
					if (_keyTexture.SpriteTile != null)
					{
						SpriteBatch.Draw(_keyTexture.Texture, _backSpace.Bounds, 
							_keyTexture.SpriteTile.Frame,
							_backSpace.color);
						SpriteBatch.DrawString(_spriteFont, _backSpace.Label,
							_backSpace.LabelPosition, _grayColor);

						SpriteBatch.Draw(_enterTexture.Texture, _enter.Bounds,
							_enterTexture.SpriteTile.Frame,
							_enter.color);

						SpriteBatch.Draw(_spaceTexture.Texture, _space.Bounds,
							_spaceTexture.SpriteTile.Frame,
							_space.color);
					}
					else
					{
						SpriteBatch.Draw(_keyTexture.Texture, _backSpace.Bounds, _backSpace.color);
						SpriteBatch.DrawString(_spriteFont, _backSpace.Label,
							_backSpace.LabelPosition, _grayColor);

						SpriteBatch.Draw(_enterTexture.Texture, _enter.Bounds, _enter.color);

						SpriteBatch.Draw(_spaceTexture.Texture, _space.Bounds, _space.color);
					}
				}
			}
		}

		public void OnSpace()
		{
			if (_textField.Length < _maxLength)
			{
				_space.JustPressed = _pressTime;
				_textField += " ";
			}
			else
			{
				StartShake();
			}
		}

		/// <summary>
		/// Removes the last character. With an empty field it shakes instead, so Backspace never
		/// fails on an empty string.
		/// </summary>
		public void OnBackspace()
		{
			if (_textField.Length > 0)
			{
				_backSpace.JustPressed = _pressTime;
				_textField = _textField.Remove(_textField.Length - 1);
			}
			else
			{
				StartShake();
			}
		}

		public void OnEnter()
		{
			// Marks Enter for one second instead of _pressTime.
			_enter.JustPressed = 1;
			Finished();
		}

		/// <summary>
		/// Snaps back to the lock position before the countdown starts, so shake offsets don't
		/// build up across shakes that follow each other.
		/// </summary>
		public void StartShake()
		{
			X = _lockPosition.X;
			Y = _lockPosition.Y;
			_shakeCounter = _pressTime;
		}

		public void Show()
		{
			Show("");
		}

		/// <summary>
		/// Needs LoadContent to have run first, because the prompt width is measured with the font.
		/// Clears any earlier text and pauses the level until the slide-out finishes.
		/// </summary>
		public void Show(string prompt)
		{
			Visible = true;
			_prompt = prompt;
			_promptWidth = _spriteFont.MeasureString(_prompt).X;
			_textField = "";

			_appearing = true;
			Messenger.Publish(
				"levelpause",
				new GlobalMessage(
					this,
					new GlobalEvent()
					{
						Name = "pause",
						Type = "levelpause"
					}));
		}

		public void Hide()
		{
			_hiding = true;
		}

		/// <summary>
		/// Hide only sets a flag, so the slide-out starts on the next Update. An empty entry is
		/// saved as "BOB" before the two notifications are published.
		/// </summary>
		public void Finished()
		{
			Hide();
			string name = _textField;

			if (string.IsNullOrEmpty(name))
				name = "BOB";

			GameDataManager.GameData.FriendName = name;
			GameDataManager.SaveGame();

			Messenger.Publish(
				"stickmanfriend",
				new GlobalMessage(
					this,
					new GlobalEvent()
					{
						Name = "begin",
						Type = "stickmanfriend"
					}));

			Messenger.Publish(
				"state",
				new GlobalMessage(
					this,
					new GlobalEvent() 
					{
						Name = "friendnamed",
						Type = "state"
					})
			);
		}
	}
}
