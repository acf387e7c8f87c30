/*
 * Runs a vertically scrolling list of item components that the user drags, with momentum, snapping
 * to whole item positions and an elastic pull-back past either end. Each Update counts down any
 * hide timer. Then UpdateScrolling turns InputManager state into a fractional _carouselPosition,
 * derives SelectedElement by rounding, and PositionElements lays out the enabled items around
 * _carouselY. Subclasses fill _carouselItems in SetupCarouselItems, which CreateElements calls
 * during LoadContent before it builds the header, diamond counter and back button. Hide starts a
 * timer whose expiry calls HideFinished, and a "storeback" message from this group's back button
 * triggers Hide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core
{
	public class CarouselGroup : BaseDrawableGameComponent
	{

		protected List<ElementComponent> _carouselItems;
		protected InputManager _inputManager;
		/// <summary>
		/// Distance in item units the position must move from where a press began before Scrolling
		/// turns true.
		/// </summary>
		protected float _scrollDelta = 0.5f;
		/// <summary>
		/// Seconds counted down by frame time in UpdateScrolling; while it is positive, no input or
		/// scrolling is processed.
		/// </summary>
		protected float _inputDelay = 0.1f;

		protected float? _startingPosition = null;
		/// <summary>
		/// Fractional item index placed at _carouselY: 0 puts the first enabled item there, and 1.5
		/// sits halfway between the second and third.
		/// </summary>
		protected float _carouselPosition;
		protected float _lastCarouselPosition;
		protected float _carouselRemainder;
		/// <summary>
		/// Position when the current press began; non-null only while a press is being tracked.
		/// </summary>
		protected float? _touchStartPosition;
		/// <summary>
		/// When set and not pressed, the carousel eases toward this position and clears it on
		/// arrival.
		/// </summary>
		protected float? _targetPosition;
		protected float _minPosition;
		protected float _maxPosition;
		/// <summary>
		/// Pixel gap between consecutive items' Y, taken from the first item's height plus 10
		/// scaled pixels.
		/// </summary>
		protected int _spacing;
		protected int _unitCount;
		/// <summary>
		/// Position change applied per frame while released; it decays by 5% each frame, so 0.1
		/// becomes 0.095.
		/// </summary>
		protected float _carouselMomentum;
		protected int _currentIndex;
		protected int _lastIndex;

		public bool Ready = false;
		public bool Scrolling = false;

		/// <summary>
		/// Chooses the drag sensitivity in HandleInputPressed.
		/// </summary>
		protected bool _scaleElements = true;
		public float GlobalScale = 1f;
		protected float _scaleBase = 0.75f;
		protected float _scaleDistanceMod = 0.2f;
		protected float _scaleThreshold = 0.3f;

		public ElementComponent SelectedElement;

		protected float _carouselY = 80f * Screen.Scale;
		protected float _carouselSize = 200f * Screen.Scale;
		protected float _lastInputPosition = 0f;
		protected float _oldInputPosition = 0f;
		private DiamondCounterComponent _diamonds;

		protected SpriteBatch _spriteBatch;

		protected readonly DrawAStickman.Core.Json.ILoader _loader;
		protected readonly IMessengerHub _messenger;
		protected readonly ContentLoader _content;
		protected readonly ILanguageService _languageService;

		protected GameDataManager _gameDataManager;

		protected StoreHeaderComponent _header;

		protected ElementComponent _backButton;

		/// <summary>
		/// Recounted by PositionElements; scrolling only runs when it exceeds three.
		/// </summary>
		protected int _enabledCount;
		/// <summary>
		/// Frame seconds, set in Update before the hide timer and scrolling read it.
		/// </summary>
		protected float _elapsed;

		/// <summary>
		/// Hide timer state: Hide sets _hideCounter to _hideTime, and Update calls HideFinished
		/// once it runs out.
		/// </summary>
		protected bool _hiding = false;
		protected float _hideCounter = 0f;
		protected float _hideTime = 0.5f;

		public CarouselGroup (Game game) : base(game)
		{
			_spriteBatch = game.Services.GetService<SpriteBatch> ();
			_loader = game.Services.GetService<DrawAStickman.Core.Json.ILoader> ();
			_content = game.Services.GetService<ContentLoader> ();
			_messenger = game.Services.GetService<IMessengerHub> ();
			_carouselItems = new List<ElementComponent> ();
			_inputManager = game.Services.GetService<InputManager> ();
			_gameDataManager = game.Services.GetService<GameDataManager> ();
			_languageService = game.Services.GetService<ILanguageService> ();
			_messenger.Subscribe<GlobalMessage> ("storeback", OnStoreBackMessage);
		}

		protected override void LoadContent ()
		{
			base.LoadContent ();
			CreateElements ();
		}

		public virtual void CreateElements()
		{
			SetupCarouselItems ();
			// Needs at least one item from SetupCarouselItems, because FirstOrDefault on an empty
			// list yields null here.
			_spacing = (int)(_carouselItems.FirstOrDefault ().Height + (10f * Screen.Scale));
			// Whole positions 0 through count minus one each map to one item, so four items give a
			// maximum of 3.
			_maxPosition = _carouselItems.Count - 1;

			DrawAStickman.Core.Json.Element element = _loader.LoadElement ("inapp_header");
			element.X = element.StartX = 0;
			element.Y = element.StartY = 0;
			element.ScaleX = element.ScaleY = 1f;
			_header = new StoreHeaderComponent (Game){ Element = element };
			_header.Initialize ();

			element = _loader.LoadElement ("diamondsfordays");
			element.X = element.StartX = 0;
			element.Y = element.StartY = 0;
			element.ScaleX = element.ScaleY = 1f;
			element.UIElement = true;
			_diamonds = new DiamondCounterComponent (Game){ Element = element };
			_diamonds.Initialize ();

			element = _loader.LoadElement ("inapp_back");
			element.X = element.StartX = 0;
			element.Y = element.StartY = 0;
			element.ScaleX = element.ScaleY = 1f;
			element.UIElement = true;
			_backButton = new ElementComponent (Game){ Element = element };
			_backButton.Initialize ();
		}

		protected virtual void SetupCarouselItems()
		{
		}

		/// <summary>
		/// Advances scrolling by one frame in this order: friction, press or release handling,
		/// snapping, clamping at the ends, then selection and layout. Selection comes last because
		/// it reads the already clamped position.
		/// </summary>
		public void UpdateScrolling(GameTime gameTime)
		{
			if (_inputDelay > 0)
			{
				_inputDelay -= _elapsed;
			}
			else
			{
				// Three or fewer enabled items fit without scrolling, so the method returns before
				// selection and layout; Ready stays false and positioning comes from the
				// PositionElements call in Show.
				if (_enabledCount <= 3)
				{
					_carouselMomentum = 0f;
					return;
				}

				Ready = true;

				if (_carouselMomentum != 0f)
				{
					_carouselMomentum *= 0.95f;
				}

				if (_inputManager.Pressed)
				{
					HandleInputPressed ();
				}
				else
				{
					// Eases toward a target by recomputing momentum each frame as a ninth of the
					// remaining distance, so a gap of 0.9 moves 0.1 this frame; it stops once
					// within 0.1.
					if(_targetPosition.HasValue) {
						var difference = _targetPosition.Value - _carouselPosition;

						if(difference < 0.1 && difference > -0.1) {
							_targetPosition = null;
							_carouselMomentum = 0f;
						}
						else {
							_carouselMomentum = difference / 9;
						}

					}
					else if(_touchStartPosition.HasValue) {
						_touchStartPosition = null;
						Scrolling = false;
					}

					_carouselPosition += _carouselMomentum;
					_carouselRemainder = _carouselPosition % 1;

					var momentum = Math.Abs (_carouselMomentum);

					// Once movement slows below 0.05 per frame inside the range, the position
					// settles on a whole index. If it is nearly still and within 0.01 of one, it
					// jumps exactly there; otherwise it closes a fifth of the gap, so 2.7 becomes
					// 2.76 and 2.3 becomes 2.24.
					if (momentum < 0.05 && _carouselPosition > _minPosition && _carouselPosition <= _maxPosition)
					{
						if (momentum < 0.005)
						{
							if (_carouselRemainder > 0.99f)
							{
								_carouselPosition = (float)Math.Ceiling (_carouselPosition);
								_carouselRemainder = 0f;
							}
							else if (_carouselRemainder < 0.01f)
							{
								_carouselPosition = (float)Math.Floor (_carouselPosition);
								_carouselRemainder = 0f;
							}
						}

						if (_carouselRemainder != 0f)
						{
							if(_carouselRemainder > 0.5f) {
								_carouselPosition += (1 - _carouselRemainder) / 5f;
							}
							else {
								_carouselPosition -= _carouselRemainder / 5f;
							}
						}
					}
				}

				// Past the lower end the position is pulled back by a ninth per frame; with
				// _minPosition at 0, -0.9 becomes -0.8, and values within 0.0001 are pinned.
				if (_carouselPosition <= _minPosition)
				{
					if (_carouselPosition + _minPosition > -0.0001f)
					{
						_carouselPosition = _minPosition;
					}
					else
					{
						_carouselPosition -= (_carouselPosition + _minPosition) / 9f;
						_carouselRemainder = _carouselPosition % 1;
					}
				}
				else if(_carouselPosition > _maxPosition) {
					if (_carouselPosition - _maxPosition < 0.0001f)
					{
						_carouselPosition = _maxPosition;
					}
					else
					{
						_carouselPosition -= (_carouselPosition - _maxPosition) / 9f;
						_carouselRemainder = _carouselPosition % 1;
					}
				}

				_lastIndex = _currentIndex;
				// Math.Round rounds midpoints to even, so 2.5 selects index 2 and 3.5 selects 4.
				_currentIndex = (int)Math.Round (_carouselPosition);

				if (_currentIndex != _lastIndex)
				{
					// Indexes outside the range, reachable while overscrolled, clear the
					// selection.
					if (_currentIndex >= _minPosition && _currentIndex <= _maxPosition)
					{
						SelectedElement = _carouselItems [_currentIndex];
					}
					else
					{
						SelectedElement = null;
					}
					OnSelectedElementChanged ();
				}
			}

			// Layout runs only when the position moved, or every frame before Ready.
			if (_lastCarouselPosition != _carouselPosition || !Ready)
			{
				PositionElements ();
			}

			_lastCarouselPosition = _carouselPosition;
		}

		/// <summary>
		/// Tracks a press: the first frame records the pointer and the drag start and cancels any
		/// target, and later frames move the position by the pointer's movement.
		/// </summary>
		protected virtual void HandleInputPressed()
		{
			if(_inputManager.JustPressed) {
				_lastInputPosition = _inputManager.ScreenPosition.Y;
				_oldInputPosition = _lastInputPosition;
				_touchStartPosition = _carouselPosition;
				_targetPosition = null;
			}
			else {
				float inputY = _inputManager.ScreenPosition.Y;
				// Delta comes from the two previously stored Y values rather than from inputY, so
				// it trails the pointer by a frame; last 500, old 520 and a height of 1000 give
				// -0.02.
				float delta = (_lastInputPosition - _oldInputPosition) / Screen.Height;

				if (_scaleElements)
				{
					// Inside 0 to _maxPosition the drag moves 4.5 units per screen height, so a
					// delta of -0.02 adds 0.09; outside that range the factor drops to 2, which
					// resists overscroll.
					if (_carouselPosition > 0 && _carouselPosition <= _maxPosition)
					{
						_carouselPosition -= delta * 4.5f;
					}
					else
					{
						_carouselPosition -= delta * 2f;
					}
				}
				else
				{
					if (_carouselPosition > 0 && _carouselPosition <= _maxPosition)
					{
						_carouselPosition -= delta * 10f;
					}
					else
					{
						_carouselPosition -= delta * 2f;
					}
				}

				// Momentum kept for the release, so a delta of -0.02 gives 0.1 per frame.
				_carouselMomentum = -delta * 5;

				_oldInputPosition = _lastInputPosition;
				_lastInputPosition = inputY;
			}

			if(_touchStartPosition.HasValue && Math.Abs(_touchStartPosition.Value - _carouselPosition) >= _scrollDelta) {
				Scrolling = true;
			}
		}

		/// <summary>
		/// Runs each frame in this order: hide timer, scrolling, then the enabled items, header,
		/// diamond counter and back button.
		/// </summary>
		public override void Update (GameTime gameTime)
		{
			base.Update (gameTime);

			_elapsed = (float)(gameTime.ElapsedGameTime.TotalSeconds);

			if(_hiding) {
				if (_hideCounter > 0)
				{
					_hideCounter -= _elapsed;
				}
				else
				{
					_hiding = false;
					HideFinished ();
				}
			}

			UpdateScrolling (gameTime);

			foreach (var item in _carouselItems)
			{
				if(item.Enabled) {
					item.Update (gameTime);
				}
			}

			if (_header != null)
			{
				_header.Update (gameTime);
			}

			_diamonds.Update (gameTime);
			_backButton.Update (gameTime);
		}

		public override void Draw (GameTime gameTime)
		{
			base.Draw (gameTime);

			// Items are drawn first so the diamond counter, header and back button appear over
			// them.
			foreach (var item in _carouselItems)
			{
				if(item.Enabled) {
					item.Draw (gameTime);
				}
			}

			_diamonds.Draw (gameTime);
			if (_header != null)
			{
				_header.Draw (gameTime);
			}
			_backButton.Draw (gameTime);
		}

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			_messenger.Unsubscribe<GlobalMessage> ("storeback", OnStoreBackMessage);
		}

		/// <summary>
		/// Sets each enabled item's Y from its rank among enabled items: Y = _carouselY - (position
		/// - rank) * _spacing. A position of 1.5, spacing of 100 and _carouselY of 80 put ranks 0,
		/// 1 and 2 at -70, 30 and 130.
		/// </summary>
		protected virtual void PositionElements()
		{
			_enabledCount = _carouselItems.Where (e => e.Enabled).Count ();
			int pos = 0;
			if (_enabledCount > 3)
			{
				foreach (var item in _carouselItems)
				{
					if (item.Enabled)
					{
						item.Y = _carouselY - (_carouselPosition - pos) * _spacing;
						pos++;
					}
				}
			}
			else
			{
				// A short list is fixed at (count - 3) / 2, which centres it in a three-slot
				// window; two items get -0.5 and sit at slots 0.5 and 1.5.
				_carouselPosition = (_enabledCount - 3) / 2f;
				foreach (var item in _carouselItems)
				{
					if (item.Enabled)
					{
						item.Y = _carouselY - (_carouselPosition - pos) * _spacing;
						pos++;
					}
				}
			}
		}

		public virtual void OnSelectedElementChanged()
		{
		}

		public void OnStoreBackMessage(GlobalMessage message)
		{
			if (message.Element == _backButton.Element)
			{
				Hide ();
			}
		}

		/// <summary>
		/// Re-enables every item, including any a subclass disabled, before laying them out.
		/// </summary>
		public virtual void Show()
		{
			_header.SetState ("show");
			_backButton.SetState ("show");
			foreach (var element in _carouselItems)
			{
				element.Enabled = true;
			}
			PositionElements ();
		}

		public virtual void Hide()
		{
			// Repeated calls while hiding don't restart the timer.
			if (!_hiding)
			{
				_header.SetState ("hide");
				_backButton.SetState ("hide");

				_hiding = true;
				_hideCounter = _hideTime;
			}
		}

		protected virtual void HideFinished()
		{
		}

	}
}
