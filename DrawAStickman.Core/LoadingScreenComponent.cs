/*
 * Shows a loading level (its sprites, UI elements, elements and drawings) while the next level is
 * built, then hands the result over as LevelComponent. LoadContent must run first: it loads the
 * loading level once and creates its components, and LoadLevel later reads that level's drawings.
 * LoadLevel resets the progress flags, resolves the level name, refreshes drawings and text, and
 * chooses between a loading graphic and no graphic. With a graphic, CreateLevel runs on a
 * thread-pool worker; without one, it runs inline. CreateLevel sets _levelCreated and, once the
 * splash screen has finished, FinishedLoading. Update and Draw then go idle after one more draw.
 */
namespace DrawAStickman.Core
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using Android.App;
	using Json;
	using Microsoft.Xna.Framework;

    public class LoadingScreenComponent : DrawableGameComponent
    {
		/// <summary>
		/// Name of the level that LoadContent loads as this screen's own content.
		/// </summary>
		public const string LoadingLevel = "loadinglevel";

		private Game _game;
		/// <summary>
		/// Set by CreateLevel; Update reads it to finish loading if the splash screen was still
		/// running when the level was created.
		/// </summary>
		private bool _levelCreated;
		/// <summary>
		/// Chosen in LoadLevel; when false and the splash screen is inactive, Draw renders nothing.
		/// </summary>
		private bool _needGraphic;
        private readonly ILoader _loader;
        private readonly Camera _camera;
		private readonly ContentLoader _contentLoader;
		private readonly MusicManager _musicManager;
		private readonly GameDataManager _gameDataManager;
		private readonly SplashScreenComponent _splashScreen;
		private readonly IMessengerHub _messenger;
		/// <summary>
		/// The loading level itself, loaded once and reused by later LoadContent and LoadLevel
		/// calls.
		/// </summary>
		private Level _level;
		private DateTime _start;
		private string _levelToLoadOnNextUpdate;
	    /// <summary>
	    /// Set at the end of every Draw; together with FinishedLoading it stops further Update and
	    /// Draw work.
	    /// </summary>
	    private bool _drawnOnce;
	    /// <summary>
	    /// Counts Update calls since the last LoadLevel, which resets it to 0.
	    /// </summary>
	    private int _updates;

        /// <summary>
        /// When set, CreateLevel compares it with the new level to unload textures and elements the
        /// new level does not use.
        /// </summary>
        public Level PreviousLevel;
        public LevelComponent LevelComponent;
        /// <summary>
        /// Disposed and cleared at the start of the next CreateLevel call.
        /// </summary>
        public LevelComponent LevelToDispose;
        public bool FinishedLoading;
		/// <summary>
		/// Hides the base member; holds elements and drawings, which Draw sorts by DepthPoint.
		/// Sprites and UI elements are kept out because they are drawn separately.
		/// </summary>
		public new List<BaseDrawableGameComponent> Components;
        public List<ElementComponent> UIElements;
        public List<ElementComponent> Elements;
        public List<SpriteComponent> Sprites;
	    public List<DrawingComponent> Drawings;

		/// <summary>
		/// All services are resolved here, so they must already be registered in Game.Services
		/// before this component is constructed.
		/// </summary>
		public LoadingScreenComponent(Game game, SplashScreenComponent splashScreen)
           : base(game)
        {
            _game = game;
			Components = new List<BaseDrawableGameComponent>();
	        UIElements = new List<ElementComponent>();
            Elements = new List<ElementComponent>();
            Sprites = new List<SpriteComponent>();
            Drawings = new List<DrawingComponent>();
            _gameDataManager = Game.Services.GetService<GameDataManager>();
            _camera = Game.Services.GetService<Camera>();
            _loader = Game.Services.GetService<ILoader>();
            _contentLoader = Game.Services.GetService<ContentLoader>();
            _musicManager = Game.Services.GetService<MusicManager>();
			_messenger = Game.Services.GetService<IMessengerHub>();
            _splashScreen = splashScreen;
        }

        protected override void LoadContent()
        {
            base.LoadContent();
            _contentLoader.LoadSpriteSheets();

			if (_level == null)
			{
				_level = _loader.LoadLevel(LoadingLevel);
			}

	        // Limits the camera to the loading level's width and height.
	        _camera.MaxPosition = new Vector2(_level.Width, _level.Height);
			
			foreach (var element in _level.UIElements)
			{
				// UI elements are not added to Components, so they skip the depth sort and are
				// drawn last, after the UI sprite batch reset.
				var component = new ElementComponent(Game) { Element = element, Level = _level };
				UIElements.Add(component);
				component.Initialize();
			}

            foreach (var element in _level.Elements)
            {
                var component = new ElementComponent(Game) { Element = element, Level = _level, Moves = element.Moves };
                Elements.Add(component);
		        Components.Add(component);
                component.Initialize();
            }

            foreach (var sprite in _level.Sprites)
            {
                var component = new SpriteComponent(Game) { Sprite = sprite };
                Sprites.Add(component);
                component.Initialize();
            }
        }

        public override void Update(GameTime gameTime)
        {
            // Once loading has finished and at least one frame has been drawn, nothing more runs.
            if (FinishedLoading && _drawnOnce) 
			{
				return;
			}

	        // Child components are only animated after the splash screen has finished; before that
	        // only the flag checks below run.
	        if (_splashScreen.AlsavioFinished)
	        {
		        base.Update(gameTime);

		        for (var i = 0; i < Sprites.Count; i++)
				{
					Sprites[i].Update(gameTime);
				}

				for (var i = 0; i < UIElements.Count; i++)
				{
					UIElements[i].Update(gameTime);
				}

				for (var i = 0; i < Elements.Count; i++)
				{
					Elements[i].Update(gameTime);
				}

				foreach (var drawing in Drawings.OrderBy(d => d.UpdateOrder))
				{
			        drawing.Update(gameTime);
		        }
	        }

	        // Covers the case where CreateLevel finished before the splash screen did and so did
	        // not set FinishedLoading itself.
	        if (_levelCreated && _splashScreen != null && _splashScreen.AlsavioFinished)
			{
				_splashScreen.Active = false;
				FinishedLoading = true;
			}
			
			// A deferred load waits until _updates reaches 4 and one draw has happened. It then
			// runs on this thread, and clearing the name makes it run only once.
			if (_updates > 3 && _drawnOnce && !string.IsNullOrEmpty(_levelToLoadOnNextUpdate))
			{
				CreateLevel(_levelToLoadOnNextUpdate, false);
				_levelToLoadOnNextUpdate = null;
			}
			
			_updates++;
        }

        public override void Draw(GameTime gameTime)
        {
			if (FinishedLoading && _drawnOnce) 
			{
				return;
			}

			// The splash screen has priority. When it is inactive and no graphic is needed,
			// nothing is drawn, but _drawnOnce is still set below.
			if (_splashScreen.Active)
			{
				_splashScreen.Draw(gameTime);
			}
			else if (_needGraphic)
	        {
				base.Draw(gameTime);

				foreach (var sprite in Sprites)
				{
					sprite.Draw(gameTime);
				}
				
				foreach (var component in Components.OrderBy(c => c.DepthPoint))
				{
					component.Draw(gameTime);
				}

				var game = Game as StickmanGame;
				if (game != null)
				{
					// Reset the spritebatch to the UI so that UIElements are drawn correctly
					game.ResetSpriteBatchUI();
				}

				foreach (var element in UIElements)
				{
					element.Draw(gameTime);
				}
            }

			_drawnOnce = true;
        }

        /// <summary>
        /// Disposes every owned child list and the splash screen. Components is only cleared,
        /// because its entries are the same objects held in Elements and Drawings.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            for( var i = 0; i < Sprites.Count; i++)
            {
                Sprites[i].Dispose();
            }
            Sprites.Clear();

			for( var i = 0; i < UIElements.Count; i++)
            {
                UIElements[i].Dispose();
            }
            UIElements.Clear();

			for( var i = 0; i < Elements.Count; i++)
            {
                Elements[i].Dispose();
            }
            Elements.Clear();

			for (var i = 0; i < Drawings.Count; i++)
			{
				Drawings[i].Dispose();
			}

	        Drawings.Clear();
            Components.Clear();

            _splashScreen.Dispose();
        }

        public void LoadLevel()
        {
			// "firstlevel" is resolved inside LoadLevel(string) to either the title screen or the
			// intro level.
			LoadLevel("firstlevel");
        }

        public void LoadLevel(string levelName)
        {
			_start = DateTime.Now;

			// Resetting these flags makes Update and Draw resume work for the new load.
			_drawnOnce = false;
			FinishedLoading = false;
			_levelCreated = false;
			_updates = 0;

			if (levelName == "firstlevel")
			{
				// A player with saved stickman nodes, friend nodes and a non-empty friend name
				// goes to "titlescreen"; anyone else goes to "introlevel".
				if (_gameDataManager.StickmanNodes != null && _gameDataManager.FriendNodes != null &&
				    !string.IsNullOrEmpty(_gameDataManager.GameData.FriendName))
				{
					levelName = "titlescreen";
				}
				else
				{
					levelName = "introlevel";
				}
			}

	        // Set before the element text is refreshed below, so text placeholders that read
	        // CurrentLevel show the new level.
	        _gameDataManager.CurrentLevel = levelName;
	        PublishGlobalEvent("analyticslevelloaded", levelName);

			// Recreate drawings because they could have changed
			for (var i = 0; i < Drawings.Count; i++)
			{
				// Each drawing is taken out of Components before disposal, so Draw never sorts or
				// draws a disposed drawing.
				Components.Remove(Drawings[i]);
				Drawings[i].Dispose();
			}

			Drawings.Clear();

			foreach (var draw in _level.Drawings)
			{
				var component = new ColorDrawingComponent(Game) { Drawing = draw };
				Drawings.Add(component);
				Components.Add(component);
				component.Initialize();
			}

			foreach (var element in Elements)
			{
				// Resets each element and recomputes any TextComponent text from the current game
				// data.
				element.CurrentState = null;
				element.Reset();

				foreach (var component in element.StateComponent.Sprites)
				{
					var text = component as TextComponent;
					if (text != null)
					{
						text.SetText();
					}
				}
			}

			// "pages" is kept only when the target is "levelselect", while "small_pages1" is
			// always unloaded.
			if (levelName != "levelselect")
			{
				_contentLoader.UnloadTexture("pages");
			}

			_contentLoader.UnloadTexture("small_pages1");
			_camera.ResetZoom(Vector2.Zero, false);

			// Example: loading "levelselect" after the splash screen has finished means no
			// graphic, so CreateLevel runs inline. Loading "firelevel" means a graphic, so it runs
			// on the thread pool. Before the splash screen finishes, a graphic is always used.
			if (_splashScreen.AlsavioFinished)
	        {
		        if (levelName == "titlescreen" || levelName == "introlevel" || levelName == "levelselect" || levelName == "endgamelevel" || levelName == "redraw_level" || levelName == "pagesscreen")
			    {
					// Don't need to show a spinning graphic for selected places because loading is so quick
					_needGraphic = false;
				}
				else
				{
					_needGraphic = true;
				}
	        }
	        else
	        {
		        _needGraphic = true;
	        }

			if (_needGraphic)
			{
				// The callback ignores its state argument and captures levelName; onBackground
				// keeps its default of true.
				var levelAction = new WaitCallback(name => CreateLevel(levelName));
		        ThreadPool.QueueUserWorkItem(levelAction);
			}
	        else
	        {
		        CreateLevel(levelName, false);
	        }
        }

        private void CreateLevel(string levelName, bool onBackground = true)
        {
	        if (LevelToDispose != null)
			{
				LevelToDispose.Dispose();
				LevelToDispose = null;
			}

            Level level;
            // On low-resolution screens the listed levels load a variant name, for example
            // "firelevel" becomes "firelevel_lowres". All other names load unchanged.
            if (Screen.LowRes)
	        {
		        switch (levelName)
		        {
			        case "firelevel":
			        case "bridgelevel":
			        case "cloudlevel":
			        case "bucketlevel":
			        case "winduplevel":
			        case "lavalevel":
			        case "trolllevel":
			        case "cannonlevel":
			        case "spookylevel":
			        case "beeslevel":
			        case "dragonlevel":
			        case "docklevel":
			        case "bosslevel":
			        case "winter_level1":
			        case "puzzlelevel":
				        level = _loader.LoadLevel(levelName + "_lowres");
				        break;
			        default:
						level = _loader.LoadLevel(levelName);
				        break;
		        }
	        }
	        else
	        {
				level = _loader.LoadLevel(levelName);
	        }

            // Unloading is skipped when going to "titlescreen" or "levelselect"; otherwise tiled
            // textures missing from the new level are unloaded.
            if (PreviousLevel != null && levelName != "titlescreen" && levelName != "levelselect")
            {
                foreach (var tiled in PreviousLevel.TiledImagesToLoad)
                {
                    if (!level.TiledImagesToLoad.Contains(tiled))
                    {
                        _contentLoader.UnloadTexture(tiled);
                    }
                }

                _loader.UnloadElementsForLevel(PreviousLevel, level);
            }

			foreach (var sound in level.SoundsToLoad)
			{
				_contentLoader.LoadSound(sound);
			}

			// Music is set on the Android UI thread. For the intro level the song is loaded, but
			// setting NoMusic afterwards keeps MusicManager.Update from starting it.
			var action = new Action(() =>
			{
				if (levelName == "introlevel")
				{
					_musicManager.SetMusic("creepymusic1");
					_musicManager.NoMusic = true;
				}
				else
				{
					_musicManager.SetMusic(level.Music);
				}
			});

			Microsoft.Xna.Framework.Game.Activity.RunOnUiThread(action);

			LevelComponent = new LevelComponent(_game) { LevelName = levelName, Level = level, UpdateOrder = 2 }; 
            LevelComponent.Initialize();

			// Once this flag is set, Update can complete the load if the splash screen finishes
			// later.
			_levelCreated = true;

			if (_splashScreen.AlsavioFinished)
            {
                _splashScreen.Active = false;
                FinishedLoading = true;

		        if (_needGraphic)
		        {
			        // A full collection runs only after a load that showed the graphic.
			        GC.Collect();
			        GC.WaitForPendingFinalizers();
		        }

				Logger.Log("Loading took: " + (DateTime.Now - _start));
            }
		}

		/// <summary>
		/// The same string serves as the messenger topic and as the event's Type.
		/// </summary>
		protected void PublishGlobalEvent(string type, string name)
		{
			_messenger.Publish(type, new GlobalMessage(this, new GlobalEvent { Type = type, Name = name }));
		}
    }
}
