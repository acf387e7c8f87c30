/*
 * Shows a scrollable contest rules panel made of a background, a header image and localized rules
 * text, stacked in a column whose top is Y. Update waits one second, then shows the panel, which
 * publishes a ui pause. After that it drags Y with the touch, lets it coast with friction after
 * release, and eases the column back when it is pulled past either edge. CalculateRenderGeometry
 * repositions header and text whenever Y changes. A contest "hide" message closes the panel and
 * publishes ui unpause.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
	public class ContestRulesComponent : BaseDrawableGameComponent
	{
		protected SpriteBatch _spriteBatch;

		private float _textOffset;
		private float _imageOffset;
		private float _buttonOffset;

		protected readonly ILoader _loader;
		protected readonly IMessengerHub _messenger;
		protected readonly ContentLoader _content;
		protected readonly ILanguageService _languageService;
		protected GameDataManager _gameDataManager;
		protected InputManager _inputManager;

		private ElementComponent _header;
		private ElementComponent _background;
		private AdvancedTextComponent _text;

		/// <summary>
		/// The two latest touch samples; a null _lastTouch means no drag is in progress.
		/// </summary>
		private Vector2? _lastTouch;
		private Vector2? _oldTouch;

		/// <summary>
		/// Y speed per frame: the last drag delta while touching, then multiplied by _friction each
		/// frame after release until it falls under 0.001.
		/// </summary>
		private float _momentum;

		private float _friction = 0.95f;
		public bool Scrolling;

		private float _startDelay = 1.0f;
		private bool _started;
		public bool Ready;

		/// <summary>
		/// A single sample's movement larger than this many scaled pixels sets Scrolling.
		/// </summary>
		private float _scrollDelta = Screen.Scale * 20.0f;

		private float _lastY;

		public ContestRulesComponent(Microsoft.Xna.Framework.Game game) : base(game)
		{
			_spriteBatch = game.Services.GetService<SpriteBatch>();
			_loader = game.Services.GetService<ILoader>();
			_content = game.Services.GetService<ContentLoader>();
			_messenger = game.Services.GetService<IMessengerHub>();

			_inputManager = game.Services.GetService<InputManager>();

			_gameDataManager = game.Services.GetService<GameDataManager>();
			_languageService = game.Services.GetService<ILanguageService>();

			_messenger.Subscribe<GlobalMessage>("contest", OnContestMessage);

			var element = _loader.LoadElement("contestimage");
			element.UIElement = true;
			element.X = element.StartX = 0;
			element.Y = element.StartY = 0;
			element.ScaleX = element.ScaleY = 1.0f;

			_header = new ElementComponent(Game) { Element = element };
			_header.Initialize();

			element = _loader.LoadElement("contestbackground");
			element.UIElement = true;
			element.X = element.StartX = 0;
			element.Y = element.StartY = 0;
			element.ScaleX = element.ScaleY = 1.0f;

			_background = new ElementComponent(Game) { Element = element };
			_background.Initialize();

			// The text is as wide as the header, so both centre on the same column; its height is
			// three screen heights.
			_text = new AdvancedTextComponent(Game) { Width = _header.Width, Height = Screen.Height * 3, TextAlignment = TextAlignment.Center };
			_text.Initialize();

			_text.SetTextByKey("contestrules");

			Enabled = true;
			Visible = false;
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			var seconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

			// Kept so geometry is recomputed only on frames where Y actually moved.
			_lastY = Y;
			// Bottom-edge estimate of the content: when it falls below Screen.Height, the column
			// has been dragged up too far. E.g. with Scale 1 and Screen.Height 800, any Y below
			// -550 makes height less than 800.
			var height = Y + Screen.Height + 550.0f * Screen.Scale;

			if (_startDelay > 0)
			{
				_startDelay -= seconds;
				return;
			}
			
			// The first frame after the delay resets Y to the top, lays out the children and opens
			// the panel.
			if (!_started)
			{
				Y = 0;
				_started = true;
				CalculateRenderGeometry();
				Show();
			}
			else if (Visible)
			{
				_background.Update(gameTime);
				_header.Update(gameTime);
				_text.Update(gameTime);

				Ready = true;

				if (_inputManager.Pressed)
				{
					if (!_lastTouch.HasValue)
					{
						_lastTouch = _inputManager.ScreenPosition;
						_oldTouch = _lastTouch;
					}
					else
					{	

						// Delta between the two previous samples; the current position is only
						// stored for the next frame.
						float newy = _lastTouch.Value.Y - _oldTouch.Value.Y;

						if (Math.Abs(newy) > _scrollDelta)
							Scrolling = true;

						// Past an edge the drag is damped by dividing it by one ninth of the
						// overshoot, never by less than 1. E.g. 90 pixels past the top gives pre
						// 10, so a 20 pixel drag moves Y by only 2.
						if (height < Screen.Height)
						{
							var post = ((Screen.Height - height) / 9);

							if (post < 1)
								post = 1;

							newy = newy * (1 / post);
						}
						else if (Y > 0)
						{
							var pre = Y / 9;

							if (pre < 1)
								pre = 1;

							newy = newy * (1 / pre);
						}

						_momentum = newy;
						Y += _momentum;

						_oldTouch = _lastTouch;
						_lastTouch = _inputManager.ScreenPosition;
					}
				}
				else if (_lastTouch.HasValue)
				{
					_lastTouch = null;
					Scrolling = false;
				}
				else
				{
					// Not touching
					if (_momentum != 0)
					{
						Y += _momentum;
						_momentum *= _friction;

						if (Math.Abs(_momentum) < 0.001f)
							_momentum = 0;
					}
				}
			}

			// Spring-back runs every frame, touching or not, closing one ninth of the overshoot
			// each time; e.g. Y 90 becomes 80.
			if (height < Screen.Height)
			{
				var goalY = Screen.Height - height;
				Y += ((goalY) / 9);
			}
			else if (Y > 0)
			{
				Y -= Y / 9;
			}

			if (_lastY != Y)
				CalculateRenderGeometry();
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			if (_started && Visible)
			{
				_background.Draw(gameTime);
				_header.Draw(gameTime);
				_text.Draw(gameTime);
			}
		}

		public override void CalculateRenderGeometry()
		{
			base.CalculateRenderGeometry();

			Height = _header.Height + _text.Height;

			if (_started)
			{
				_header.Y = Y;
				_header.X = (Screen.Width - _header.Width)/2;

				_text.Top = _header.Bounds.Bottom + _textOffset;
				_text.Left = (Screen.Width - _text.Width) / 2;
			}
		}

		public void OnContestMessage(GlobalMessage message)
		{
			switch (message.Event.Name)
			{
				case "hide":
					Hide();
					break;
			}
		}

		/// <summary>
		/// Show and Hide pair the background's open and close states with ui pause and unpause
		/// events.
		/// </summary>
		public void Show()
		{
			_background.SetState("open");

			PublishGlobalEvent("ui", "pause");

			Enabled = true;
			Visible = true;
		}

		public void Hide()
		{
			_background.SetState("close");

			PublishGlobalEvent("ui", "unpause");

			Enabled = false;
			Visible = false;
		}

		protected override void Dispose(bool disposing)
		{
			_messenger.Unsubscribe<GlobalMessage>("contest", OnContestMessage);
			base.Dispose(disposing);
		}
	}
}
