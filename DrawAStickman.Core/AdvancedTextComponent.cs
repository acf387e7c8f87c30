using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core
{
	/// <summary>
	/// This is a game component that implements IUpdateable.
	/// </summary>
	public class AdvancedTextComponent : BaseDrawableGameComponent
	{
		/// <summary>
		/// A name 
		/// </summary>
		public string Name;

		/// <summary>
		/// A type
		/// </summary>
		public string Type;

		/// <summary>
		/// Indicates when the render geometry is invalid
		/// </summary>
		public bool RenderGeometryInvalid = false;

		/// <summary>
		/// The alpha
		/// </summary>
		protected byte? _alpha;

		/// <summary>
		/// Indicates when the alpha render is invalid.
		/// </summary>
		public bool RenderAlphaInvalid = false;

		/// <summary>
		/// A color
		/// </summary>
		public Color RenderColor;

		/// <summary>
		/// Indicates when the color render is invalid.
		/// </summary>
		public bool RenderColorInvalid = false;

		/// <summary>
		/// The sprite batch
		/// </summary>
		protected SpriteBatch _spriteBatch;

		/// <summary>
		/// The _content loader
		/// </summary>
		protected ContentLoader _contentLoader;

		/// <summary>
		/// The language service
		/// </summary>
		protected ILanguageService _languageService;

		/// <summary>
		/// The _sprite font
		/// </summary>
		protected SpriteFont _spriteFont;

		/// <summary>
		/// The _text
		/// </summary>
		protected string _text = null;

		/// <summary>
		/// The text split up into different lines
		/// </summary>
		protected List<string> _lines = null;

		/// <summary>
		/// The drawn line positions
		/// </summary>
		protected List<Vector2> _linePositions = null;

		/// <summary>
		/// The height of the line.
		/// </summary>
		protected float _lineHeight;

		/// <summary>
		/// Indicates if the parsing is invalid
		/// </summary>
		public bool ParsingInvalid = false;

		//**
		//The relative geometry
		//**
		protected float _left = float.NaN;
		/// <summary>
		/// NaN marks a value that has not been set, _left above included. LoadContent turns each
		/// field still NaN into 0, or 1 for the scales, so values set before loading are kept.
		/// </summary>
		protected float _top = float.NaN;
		protected float _right = float.NaN;
		protected float _bottom = float.NaN;
		protected float _translateX = float.NaN;
		protected float _translateY = float.NaN;
		protected float _originX = float.NaN;
		protected float _originY = float.NaN;
		protected float _scaleX = float.NaN;
		protected float _scaleY = float.NaN;
		protected Json.HorizontalAlignment _horizontalAlignment = Json.HorizontalAlignment.None;
		protected Json.VerticalAlignment _verticalAlignment = Json.VerticalAlignment.None;
		protected byte _renderAlpha = 255;
		protected Color _color = Color.White;
		protected float _rotate = float.NaN;	
		
		//****

		//**
		//The translated location of this object
		//**
		protected Vector2 _location;

		//**
		//The translated position of the box
		//**
		protected Vector2 _boxPosition;

		//**
		//The translated origin relative to the _location
		//**
		protected Vector2 _boxOrigin;

		//**
		//The translated box bounds
		//**
		protected Rectangle _boxBounds;

		//**
		//The relative scale
		//**
		protected Vector2 _renderScale;

		//**
		//Alignment of the text
		//**
		protected TextAlignment _textAlignment;

		/// <summary>
		/// Override the text
		/// </summary>
		public Func<string, string> TextOverride;

		/// <summary>
		/// The initial size of the font to use.
		/// </summary>
		public FontSize? InitialFontSize = null;

		/// <summary>
		/// Indicates whether the spacing rules are ignored.
		/// </summary>
		public bool IgnoreSpacingRules;

		/// <summary>
		/// Indicates whether the special language flags are ignored.
		/// </summary>
		public bool IgnoreSpecialLanguageFlags;

		#region Public

		/// <summary>
		/// Pixel values from the left side of the position
		/// Overrided by .X
		/// </summary>
		public float Left
		{
			get { return _left; }
			// Left and X share _left, so whichever is set last wins. Top and Y share _top the same
			// way.
			set { _left = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Pixel values from the left side of the position
		/// Overrides .Left
		/// </summary>
		public override float X
		{
			get { return _left; }
			set { _left = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Pixel values from the top of the position
		/// Overrides .Y
		/// </summary>
		public float Top
		{
			get { return _top; }
			set { _top = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Pixel values from the top of the position
		/// Overrides .Top
		/// </summary>
		public override float Y
		{
			get { return _top; }
			set { _top = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Pixel values from the right side of the position
		/// </summary>
		public float Right
		{
			get { return _right; }
			set { _right = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Pixel values from the bottom of the position
		/// </summary>
		public float Bottom
		{
			get { return _bottom; }
			set { _bottom = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Pixels relative to the left and right side of the node renderPosition
		/// </summary>
		public float TranslateX
		{
			get { return _translateX; }
			set { _translateX = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Pixels relative to the top and bottom of the node renderPosition
		/// </summary>
		public float TranslateY
		{
			get { return _translateY; }
			set { _translateY = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Node x pixels from the left side of the node
		/// Overrides .X,.Left
		/// </summary>
		public float OriginX
		{
			// CalculateRenderGeometry multiplies this by Width, so it acts as a fraction: 0.5 puts
			// the pivot mid-width. OriginY works the same way with Height.
			get { return _originX; }
			set { _originX = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Node y pixels from the top side of the node
		/// Overrides .Y,.Left
		/// </summary>
		public float OriginY
		{
			get { return _originY; }
			set { _originY = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Scale of the horizontal axis -1 - 1
		/// </summary>
		public float ScaleX
		{
			get { return _scaleX; }
			set { _scaleX = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Scale of the vertical axis -1 - 1
		/// </summary>
		public float ScaleY
		{
			get { return _scaleY; }
			set { _scaleY = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Alignment to screen horizontaly
		/// </summary>
		public Json.HorizontalAlignment HorizontalAlignment
		{
			get { return _horizontalAlignment; }
			set { _horizontalAlignment = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Alignment to screen verticly
		/// </summary>
		public Json.VerticalAlignment VerticalAlignment
		{
			get { return _verticalAlignment; }
			set { _verticalAlignment = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// Alpha (Transparency) component of this object
		/// </summary>
		public override byte Alpha
		{
			// Reads 0 while _alpha is null. LoadContent sets it to 255 and replaces any earlier
			// value.
			get { return _alpha ?? 0; }
			set { _alpha = value; RenderAlphaInvalid = true; }
		}

		/// <summary>
		/// Alpha (Transparency) component in percentage of this object
		/// </summary>
		public float AlphaPercent
		{
			// Follows the computed alpha, so it lags behind Alpha until the next Update. An alpha
			// of 128 gives about 0.502.
			get { return (float)this._renderAlpha / 255.0f; }
		}

		/// <summary>
		/// The color components of this object
		/// </summary>
		public Color Color
		{
			get { return _color; }
			set { _color = value; RenderColorInvalid = true; }
		}

		/// <summary>
		/// The top left position of the rect box of the translated positionm original plus translated offset
		/// </summary>
		public override Vector2 Location
		{
			get { return _location; }
		}

		/// <summary>
		/// Gets the box position.
		/// </summary>
		/// <value>
		/// The box position.
		/// </value>
		public Vector2 BoxPosition
		{
			get { return _boxPosition; }
		}
		
		/// <summary>
		/// Gets the box origin.
		/// </summary>
		/// <value>
		/// The box origin.
		/// </value>
		public Vector2 BoxOrigin
		{
			get { return _boxOrigin; }
		}

		/// <summary>
		/// Gets the box bounds.
		/// </summary>
		/// <value>
		/// The box bounds.
		/// </value>
		public Rectangle BoxBounds
		{
			get { return _boxBounds; }
		}

		/// <summary>
		/// Gets or sets the alignment of the text.
		/// </summary>
		/// <value>
		/// The text alignment.
		/// </value>
		public TextAlignment TextAlignment
		{
			get { return _textAlignment; }
			set { _textAlignment = value; ParsingInvalid = true; RenderGeometryInvalid = true; }
		}

		//**
		//bounds
		//**
		private float _width;
		private float _height;
		/// <summary>
		/// Set when Screen.Scale is at least 1. The text is then measured and drawn at double size.
		/// </summary>
		private bool _fakeLarge = false;

		/// <summary>
		/// The width of this object
		/// Overrides .Right,.Left
		/// </summary>
		public override float Width
		{
			get { return _width; }
			// Width is the wrap width, so changing it makes the text parse again.
			set { ParsingInvalid = true; _width = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// The height of this object
		/// Overrides .Top,.Bottom
		/// </summary>
		public override float Height
		{
			get { return _height; }
			set { ParsingInvalid = true; _height = value; RenderGeometryInvalid = true; }
		}

		/// <summary>
		/// The radian amount to rotate this object.
		/// </summary>
		public override float Rotate
		{
			get { return _rotate; }
			set { _rotate = value; RenderGeometryInvalid = true; }
		}

		#endregion
		#region Initialize

		/// <summary>
		/// Initializes a new instance of the <see cref="AdvancedTextComponent"/> class.
		/// </summary>
		/// <param name="game">The game.</param>
		public AdvancedTextComponent(Game game)
			: base(game)
		{
			_spriteBatch = Game.Services.GetService<SpriteBatch>();
			_contentLoader = Game.Services.GetService<ContentLoader>();
			_languageService = Game.Services.GetService<ILanguageService>();
		}

		/// <summary>
		/// Load the content.
		/// </summary>
		protected override void LoadContent()
		{
			base.LoadContent();
			this.Enabled = true;

			// Resets Color to white, dropping any Color set before loading.
			_color = RenderColor = Color.White;

			FontSize initialFontSize;
			if (InitialFontSize.HasValue)
			{
				initialFontSize = InitialFontSize.Value;
			}
			else
			{
				initialFontSize = FontSize.Small;
			}

			if (Screen.Scale >= 1f)
			{
				_fakeLarge = true;
			}

			_spriteFont = Content.LoadFont(initialFontSize);

			//**
			//Initial rendering values
			//**
			_alpha = (byte)255;
			// Alpha was just forced to 255. Each geometry field below keeps a value set before
			// loading, and only NaN fields get a default.
			if (float.IsNaN(_left))
			{
				_left = 0;
			}

			if (float.IsNaN(_top))
			{
				_top = 0;
			}

			if (float.IsNaN(_right))
			{
				_right = 0;
			}

			if (float.IsNaN(_bottom))
			{
				_bottom = 0;
			}

			if (float.IsNaN(_originX))
			{
				_originX = 0;
			}

			if (float.IsNaN(_originY))
			{
				_originY = 0;
			}

			if (float.IsNaN(_translateX))
			{
				_translateX = 0;
			}

			if (float.IsNaN(_translateY))
			{
				_translateY = 0;
			}

			if (float.IsNaN(_rotate))
			{
				_rotate = 0;
			}

			if (float.IsNaN(_scaleX))
			{
				_scaleX = 1;
			}

			if (float.IsNaN(_scaleY))
			{
				_scaleY = 1;
			}

			// Alpha comes first because the color step reads _renderAlpha. Geometry needs the font
			// loaded above.
			CalculateRenderAlpha();
			CalculateRenderColor();
			CalculateRenderGeometry();
			//**
		}
		#endregion

		#region Update & Draw

		/// <summary>
		/// Allows the game component to update itself.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
		public override void Update(GameTime gameTime)
		{
			if (!this.Enabled)
			{
				return;
			}

			// CalculateRenderGeometry below parses the text again on its own.
			if (ParsingInvalid)
			{
				ParseText();
				ParsingInvalid = false;
			}

			if (this.RenderGeometryInvalid)
			{
				this.CalculateRenderGeometry();
			}

			if (this.RenderAlphaInvalid)
			{
				this.CalculateRenderAlpha();
			}

			if (this.RenderColorInvalid)
			{
				this.CalculateRenderColor();
			}

			base.Update(gameTime);
		}

		/// <summary>
		/// Allows the game component to draw itself.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
		public override void Draw(GameTime gameTime)
		{
			if (!this.Enabled)
			{
				return;
			}

			// Nothing is drawn until text, font, parsed lines and a geometry pass all exist.
			if (!string.IsNullOrEmpty(_text) && _spriteBatch != null && _spriteFont != null && _lines != null && _linePositions != null)
			{
				// Both counts bound the loop because Update can parse the lines again without
				// recomputing their positions.
				for (int i = 0; i < _lines.Count && i < _linePositions.Count; i++)
				{
					_spriteBatch.DrawString(_spriteFont, _lines[i], _linePositions[i], RenderColor, _rotate, _boxOrigin, _renderScale, SpriteEffects.None, 0);
				}
			}

			base.Draw(gameTime);
		}

		#endregion
		#region Text

		public void SetText(string text)
		{
			// Geometry is rebuilt at once rather than on the next Update. Empty text leaves the
			// old lines and positions in place, but Draw skips them.
			_text = text;
			CalculateRenderGeometry();
		}

		public void SetTextByKey(string textKey)
		{
			_text = _languageService.GetString(textKey);
			CalculateRenderGeometry();
		}

		/// <summary>
		/// Splits a word at its hyphens and wraps it part by part, adding finished lines to _lines.
		/// Returns false and changes nothing when the word has no hyphen. Needs _lines and
		/// _spriteFont set.
		/// </summary>
		public bool SplitOnHyphens(float width, string word, ref string currentLine)
		{
			var split = word.Split(new [] { '-' });

			if (split.Length > 1)
			{
				float length;
				for (var i = 0; i < split.Length; i++)
				{
					string part = split[i];

					if (i < split.Length - 1)
					{
						// Every part except the last gets a leading space and keeps its hyphen.
						// For example, "big" plus "well-known" gives "big well-" and then "big
						// well-known".
						part = " " + part + "-";
					}
					length = _spriteFont.MeasureString(currentLine + part).X;
					if (length > width)
					{
						_lines.Add(currentLine);
						// Trimmed so a wrapped part starts its new line without the leading space.
						currentLine = part.Trim();
					}
					else
					{
						currentLine = currentLine + part;
					}
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Parse this text, turn every line into a newline that can fit within the width.
		/// </summary>
		public void ParseText()
		{
			float length;

			if (string.IsNullOrEmpty(_text) || _spriteFont == null)
			{
				return;
			}

			_lines = new List<string>();
			// '\r' and '\n' split separately, so "\r\n" yields an empty piece between the two
			// lines.
			var split = _text.Split('\r', '\n');
			var blanks = 0;
			string previousLine = null;

			foreach (var preLine in split)
			{
				if (string.IsNullOrEmpty(preLine))
				{
					// In a run of empty pieces the first is skipped and the next becomes a " "
					// line, alternating from there. So "a\r\n\r\nb" gives a, " ", b, while
					// "a\n\nb" gives only a, b.
					if (blanks < 1 || (previousLine == null || previousLine != string.Empty))
					{
						blanks++;
						previousLine = preLine;
						continue;
					}
				}

				blanks = 0;
				previousLine = preLine;

				// '┐' separates words like a space and is never drawn.
				var lineWords = preLine.Split(new[] { ' ', '┐' }, StringSplitOptions.RemoveEmptyEntries);
				var firstWord = lineWords.FirstOrDefault();

				if (!string.IsNullOrEmpty(firstWord))
				{
					// Lines are spaced at 0.8 of the first word's height, and the value from the
					// last parsed line applies to all lines. A 40 px word gives 32 px spacing
					// before scaling.
					_lineHeight = _spriteFont.MeasureString(firstWord).Y * 0.8f;

					var preString = string.Empty;

					foreach (var word in lineWords)
					{
						if (preString == string.Empty)
						{
							length = _spriteFont.MeasureString(word).X;
							// Doubled to match the render scale factor of 2 used when _fakeLarge
							// is set.
							if(_fakeLarge)
							{
								length *= 2.0f;
							}
							// An oversized first word with hyphens is already placed by
							// SplitOnHyphens. One without hyphens stays whole even if it
							// overflows.
							if (length > _width && SplitOnHyphens(_width, word, ref preString))
							{

							}
							else
							{
								preString = word;
							}
						}
						else
						{
							length = _spriteFont.MeasureString(preString + ' ' + word).X;
							if (_fakeLarge)
							{
								length *= 2.0f;
							}

							if (length > _width)
							{
								// Keeps "!", "?" and ":" off the start of a line by moving the
								// last word down with them. "Are you ready ?" wraps as "Are you"
								// and "ready ?". If the line holds only one word, the mark is
								// appended even past the width.
								if (word == "!" || word == "?" || word == ":")
								{
									var split2= preString.Split(new[] { ' ' });
									if(split2.Length > 1)
									{
										var last = split2.LastOrDefault();
										preString = preString.Remove(preString.Length - last.Length, last.Length);
										_lines.Add(preString);
										preString = last + ' ' + word;
									}
									else
									{
										preString += ' ' + word;
									}

								}
								else if (SplitOnHyphens(_width, word, ref preString))
								{

								}
								else
								{
									_lines.Add(preString);
									preString = word;
								}
							}
							else
							{
								preString += ' ' + word;
							}
						}
					}

					if (preString != string.Empty)
					{
						_lines.Add(preString);
					}
				}
				else
				{
					// A line holding only separators becomes " " so the lines after it keep their
					// slots.
					_lines.Add(" ");
				}
			}
		}

		public void CalculateRenderAlpha()
		{
			RenderAlphaInvalid = false;

			_renderAlpha = _alpha ?? 0;

			RenderColor = _color;
			RenderColor.ApplyAlpha(_renderAlpha);
		}

		public void CalculateRenderColor()
		{
			RenderColorInvalid = false;

			RenderColor = _color;
			RenderColor.ApplyAlpha(_renderAlpha);
		}

		public override void CalculateRenderGeometry()
		{
			// Cleared first, so an early return still counts as done until a property changes
			// again.
			RenderGeometryInvalid = false;

			// Empty text or a zero scale keeps the previous lines and positions.
			if (string.IsNullOrEmpty(_text) || _scaleX == 0 || _scaleY == 0)
			{
				return;
			}

			var factor = _fakeLarge ? 2 : 1;

			//**
			//Apply relative geometry
			//**
			ParseText();

			//**
			//Calculate some internal values
			//**
			_boxOrigin = new Vector2(_originX * _width, _originY * _height);
			_boxPosition = Vector2.Zero;
			_renderScale = new Vector2();
			_renderScale.X = _scaleX * factor;
			_renderScale.Y = _scaleY * factor;

			_boxPosition += new Vector2(_translateX, _translateY);

			var fWidth = Screen.Width;
			var fHeight = Screen.Height;

			//**
			//Check horizontal alignment
			//**
			if (_horizontalAlignment == Json.HorizontalAlignment.Left || _horizontalAlignment == Json.HorizontalAlignment.None)
			{
				_boxPosition.X += _left;
			}
			else if (_horizontalAlignment == Json.HorizontalAlignment.Right)
			{
				_boxPosition.X += (fWidth - _width - _right);
			}
			else
			{
				// Centres on the screen, then shifts by half the margin difference. A screen width
				// of 800, Width 200, Left 40 and Right 0 give 320.
				_boxPosition.X += (((fWidth - _width) + _left) - _right) * 0.5f;
			}
			
			//**
			//Check vertical alignment
			//**
			if (_verticalAlignment == Json.VerticalAlignment.Top || _verticalAlignment == Json.VerticalAlignment.None)
			{
				_boxPosition.Y += _top;
			}
			else if (_verticalAlignment == Json.VerticalAlignment.Bottom)
			{
				_boxPosition.Y += (fHeight - _height - _bottom);
			}
			else
			{
				_boxPosition.Y += (((fHeight - _height) + _top) - _bottom) * 0.5f;
			}

			//************

			//**
			//Apply the position to the renderPosition
			//**
			_location.X = _boxPosition.X + _boxOrigin.X * (1 - _scaleX * factor);
			_location.Y = _boxPosition.Y + _boxOrigin.Y * (1 - _scaleY * factor);

			//**
			//Calculate the bounds
			//**
			_boxBounds.X = (int)_location.X;
			_boxBounds.Y = (int)_location.Y;
			// Bounds use the full render scale, truncate to whole pixels and ignore rotation.
			_boxBounds.Width = (int)(_width * _renderScale.X);
			_boxBounds.Height = (int)(_height	 * _renderScale.Y);

			//**
			//Calculate the origin
			//**
			_boxPosition += _boxOrigin;

			//**
			//Calculate each line
			//**
			_linePositions = new List<Vector2>();

			double rotCos = 1.0f;
			double rotSin = 0.0f;

			if (_rotate != 0)
			{
				rotCos = Math.Cos(_rotate);
				rotSin = Math.Sin(_rotate);
			}

			for (int i = 0; _lines != null && i < _lines.Count; i++)
			{
				var linePosition = Vector2.Zero;
				linePosition.Y += _lineHeight * i;
				if(_textAlignment == TextAlignment.Right)
				{
					// Offsets are in unscaled font units, which is why width is divided by the
					// factor. With width 400 and factor 2, a line measuring 150 gets an offset of
					// 50 and is drawn 100 px in.
					linePosition.X += ((_width / factor) - _spriteFont.MeasureString(_lines[i]).X);
				}
				else if(_textAlignment == TextAlignment.Center)
				{
					linePosition.X += (((_width / factor) - _spriteFont.MeasureString(_lines[i]).X) * 0.5f);
				}

				// The line offset is rotated about the origin, then scaled and moved to _location.
				Vector2 point = _boxOrigin;
				point.X += (float)(rotCos * linePosition.X - rotSin * linePosition.Y);
				point.Y += (float)(rotSin * linePosition.X + rotCos * linePosition.Y);
				point *= _renderScale;
				point += _location;
				_linePositions.Add(point);
			}
		}
		#endregion
	}
}
