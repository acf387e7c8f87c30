/*
 * Runs the whole game as one MonoGame Game subclass on Android: it builds and registers the shared
 * services and components, then drives loading, level switching, overlays, spotlight masking,
 * back-button handling and screenshot sharing. Startup is spread over frames: the second Update
 * loads saved data and the splash screen, and once the splash signals it is done a loading screen
 * is created that builds each level while Update polls it. Most control arrives as GlobalMessage
 * events on the messenger hub, routed by topic to the handler methods subscribed in SetupGame,
 * which usually end in LoadLevel or in publishing another event. Update and Draw drive the
 * spinner, stores, confirm popup and watermark by hand, since they are not added to Components
 * here. The Spinning flag on the game data manager is the shared lock that shows the spinner and
 * freezes the stores during promo popups and sharing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DrawAStickman.Core.Json;
using DrawAStickman.Services;

namespace DrawAStickman.Core
{
  public class StickmanGame : Game
  {
    /// <summary>
    /// Event name that OnStateMessage answers by reloading the current level.
    /// </summary>
    public const string GameOverRestart = "gameoverrestart";
    /// <summary>
    /// Loaded in Load on the second Update; DrawSpotLight uses it as the lit hole of the spotlight
    /// mask.
    /// </summary>
    public static Image Circle;
    /// <summary>
    /// Single-pixel texture stretched over rectangles: the store backdrop in Draw and the four dark
    /// bands of the spotlight.
    /// </summary>
    public static Image Pixel;

    /// <summary>
    /// Backdrop tint drawn over the whole screen behind the power-up and diamond stores, with alpha
    /// 160 of 255.
    /// </summary>
    public static Color BrownTown = new Color(141, 130, 116).ApplyAlpha(160);
    /// <summary>
    /// When true, SetupGame mutes both sound and music in the saved game data right after the data
    /// manager is created.
    /// </summary>
    public static bool IsGameHall = false;
    public static bool IsTelecom = false;
    /// <summary>
    /// Evaluated once when the type is initialised, so the contest end passing while the game runs
    /// does not change it.
    /// </summary>
    public static bool ContestActive = DateTime.Now < Constants.ContestEnd;
    public static bool HideSharing = false;
    public static bool HideWeChat = false;
    public static bool HideAlsavioLink = false;
    public static bool HideMoreGames = false;
    /// <summary>
    /// Assigned in SetupGame only when the reward service is supported; OnPromoMessage ignores
    /// every promo event while it is None.
    /// </summary>
    public static Promo CurrentPromo = Promo.None;
    public static string PackageName;
    public static string VersionNumber;

    private GraphicsDeviceManager _graphics;
    private ContentLoader _contentLoader;
    private EventHelper _eventHelper;
    protected InputManager _inputManager;
    protected GameDataManager _gameDataManager;
    private BlendState _blendState;
    private SamplerState _samplerState;
    private Camera _camera;
    private CollisionManager _collisionManager;
    private ProjectileManager _projectileManager;
    private MusicManager _musicManager;
    private RasterizerState _rasterState;
    private FrameRateCounter _frameRateCounter;
    private SpriteBatch _spriteBatch;
    private Level _level;
    private LevelComponent _levelComponent;
    private PowerUpScreenComponent _powerUpStore;
    private PowerUpConfirm _powerUpConfirm;
    private StoreScreenComponent _diamondStore;
    private LoadingScreenComponent _loadingScreen;
    private SplashScreenComponent _splashScreen;
    private ILanguageService _languageService;
    private KeyboardComponent _keyboard;
    /// <summary>
    /// Registered as the ILoader service and also used directly in Update to load the spinner and
    /// confirm elements.
    /// </summary>
    private ILoader _loader = new BinaryLoader();
    private IMessengerHub _messenger = new MessengerHub();
    /// <summary>
    /// Counts Update calls; the deferred content load runs only on the call that makes it 2, and it
    /// keeps counting afterwards so that comparison never matches again.
    /// </summary>
    private int _loadedCount;
    /// <summary>
    /// When true, OnLevelLoaded keeps the splash screen alive and OnStartMusicMessage ignores music
    /// changes.
    /// </summary>
    private bool _fromLevelViewer;
    /// <summary>
    /// True from LoadLevel until OnLevelLoaded; while set, level messages and the back button are
    /// ignored and backgroundpauselevel does nothing.
    /// </summary>
    private bool _loaderBusy;
    /// <summary>
    /// Tells Update to poll the loading screen each frame and call OnLevelLoaded once it reports
    /// FinishedLoading.
    /// </summary>
    private bool _waitForLoadingScreen;
    /// <summary>
    /// Reports false instead of throwing before any level component exists.
    /// </summary>
    public bool LevelPaused { get { return _levelComponent == null ? false : _levelComponent.Paused; } }
    public bool InputRestricted { get { return _inputManager.RestrictedCircle.HasValue; } }
    /// <summary>
    /// Mirrors the watermark's Active flag, which TakeScreenShot switches on for the capture draw
    /// and off right after.
    /// </summary>
    public bool ScreenShotMode { get { return _watermark.Active; } }
    /// <summary>
    /// When non-empty, Update fires an event of this type at the pointer on every frame the left
    /// mouse button is held.
    /// </summary>
    public string PencilType;
    protected PurchaseService _purchaseService;
    protected RewardService _rewardService;
    public ShareOptions ScreenShotShareOptions;
    public ElementComponent _spinner;

    /// <summary>
    /// Saved on each Update so TakeScreenShot, which runs from Update, can call Draw with a
    /// GameTime.
    /// </summary>
    private GameTime _lastGameTime;
    private WatermarkComponent _watermark;
    /// <summary>
    /// 0 means idle; RequestScreenShot sets 1, each Update adds one, the capture happens once it
    /// passes 20, and TakeScreenShot resets it to 0.
    /// </summary>
    private int _screenShotState;
    /// <summary>
    /// Center and radius of the spotlight hole; Draw renders the mask only when both are set.
    /// </summary>
    private Vector2? _spotCenter;
    private float? _spotRadius;
    /// <summary>
    /// While true, Update returns at once, so game logic stops until Yes or No on the exit dialog
    /// clears it.
    /// </summary>
    private bool _alertDialogOpen;

    /// <summary>
    /// Back button state from the previous frame, so BackButtonPressed runs once per press rather
    /// than every frame it is held.
    /// </summary>
    private ButtonState _oldBackButton;
    private DrawAStickman.Core.ResumeManager _resumer;
    private AndroidSharingService _shareService;

    public bool NoSound = false;
    public bool IsSharing = false;

    /// <summary>
    /// Replaces any registered IGraphicsDeviceService with the given one before the normal setup
    /// runs.
    /// </summary>
    public StickmanGame(Microsoft.Xna.Framework.Graphics.IGraphicsDeviceService graphicsDevice)
    {
      Services.RemoveService(typeof(IGraphicsDeviceService));
      Services.AddService<IGraphicsDeviceService>(graphicsDevice);


      SetupGame();
    }

    public StickmanGame()
    {
      SetupGame();
    }

    /// <summary>
    /// Sets graphics options, registers the sharing, messaging, file, language, loader, content,
    /// collision and event services, subscribes the message handlers, then creates the data, music,
    /// camera, input and projectile managers. Order matters where later steps read earlier results:
    /// the promo check reads the reward service that SetPurchaseService creates, and the game-hall
    /// mute writes into GameData right after GameDataManager exists.
    /// </summary>
    private void SetupGame() 
    {
      _graphics = new GraphicsDeviceManager(this);
      _graphics.PreferMultiSampling = true;
      _rasterState = new RasterizerState();
      _rasterState.CullMode = CullMode.CullCounterClockwiseFace;
      _blendState = BlendState.AlphaBlend;
      _samplerState = SamplerState.LinearWrap;
			// On one specific device model the back buffer is made 20 pixels shorter; LoadContent
			// then sets a viewport from Screen's original size.
			if (Android.OS.Build.Model == "Kindle Fire") {
				_graphics.PreferredBackBufferHeight -= 20;
			}

      _shareService = new AndroidSharingService(this);
      Services.AddService<AndroidSharingService>(_shareService);

      _graphics.SupportedOrientations = DisplayOrientation.LandscapeLeft | DisplayOrientation.LandscapeRight;
      _graphics.IsFullScreen = true;

      // Screen takes its size from the preferred back buffer, so the device-specific height change
      // above must happen first.
      Screen.Load(_graphics.PreferredBackBufferWidth, _graphics.PreferredBackBufferHeight);

      Services.AddService<IMessengerHub>(_messenger);
      Services.AddService<IFileService>(new DefaultFileService(this));

      _languageService = new AndroidLanguageService();
      Services.AddService<ILanguageService>(_languageService);

      Services.AddService<ILoader>(_loader);
      _contentLoader = new ContentLoader(this);
      Services.AddService<ContentLoader>(_contentLoader);
      _collisionManager = new CollisionManager(this);
      Services.AddService<CollisionManager>(_collisionManager);
      _eventHelper = new EventHelper(_messenger);
      Services.AddService<EventHelper>(_eventHelper);

      // Each topic string routes the GlobalMessage events published on it to one handler method of
      // this class.
      _messenger.Subscribe<GlobalMessage>("state", OnStateMessage);
      _messenger.Subscribe<GlobalMessage>("ui", OnUIMessage);
      _messenger.Subscribe<GlobalMessage>("level", OnLevelMessage);
      _messenger.Subscribe<GlobalMessage>("keyboard", OnKeyboardMessage);
      _messenger.Subscribe<GlobalMessage>("startmusic", OnStartMusicMessage);
      _messenger.Subscribe<GlobalMessage>("spotlight", OnSpotLightMessage);
      _messenger.Subscribe<GlobalMessage>("share", OnShareMessage);
      _messenger.Subscribe<GlobalMessage>("promo", OnPromoMessage);

			// Must assign _rewardService, since the next statement reads its Supported flag.
			SetPurchaseService ();

      if (_rewardService.Supported)
      {
        // The promo is only assigned while the device clock's year is below a fixed cutoff.
        if (DateTime.Now.Year < 2015)
        {
          CurrentPromo = Promo.UnicomSpring14;
        }
      }

      _gameDataManager = new GameDataManager(this);
      this.Components.Add(_gameDataManager);
      Services.AddService<GameDataManager>(_gameDataManager);
      if (IsGameHall)
      {
        _gameDataManager.GameData.MusicMuted = true;
        _gameDataManager.GameData.Muted = true;
      }

      _musicManager = new MusicManager(this);
      this.Components.Add(_musicManager);
      Services.AddService<MusicManager>(_musicManager);

      _camera = new Camera(this);
      this.Components.Add(_camera);
      Services.AddService<Camera>(_camera);
			
      _inputManager = new InputManager(this);
      this.Components.Add(_inputManager);
      Services.AddService<InputManager>(_inputManager);
			
      _projectileManager = new ProjectileManager(this);
      Services.AddService<ProjectileManager>(_projectileManager);

      // The resume manager is kept in a field so Draw can unload it on the first frame it reports
      // loaded.
      Window.SetResumer(_resumer = new DrawAStickman.Core.ResumeManager(this));
    }

		/// <summary>
		/// An override must still assign both _purchaseService and _rewardService, which SetupGame
		/// and the back-button handling in Update read.
		/// </summary>
		protected virtual void SetPurchaseService()
		{
			_purchaseService = new PurchaseService (this);
			Services.AddService<PurchaseService> (_purchaseService);
			_rewardService = new RewardService();
			Services.AddService<RewardService>(_rewardService);
		}

    /// <summary>
    /// Creates the shared SpriteBatch and registers it as a service so components can draw into the
    /// batch that Draw begins.
    /// </summary>
    protected override void LoadContent()
    {
      base.LoadContent();
			if (Android.OS.Build.Model == "Kindle Fire") {
				GraphicsDevice.Viewport = new Viewport (0, 0, (int)Screen.OriginalWidth, (int)Screen.OriginalHeight);
			}
      _spriteBatch = new SpriteBatch(GraphicsDevice);
      Services.AddService(typeof(SpriteBatch), _spriteBatch);
      GraphicsDevice.ScissorRectangle = new Rectangle(0, 0, (int)Screen.OriginalWidth, (int)Screen.OriginalHeight);
    }

    /// <summary>
    /// Deferred content load, run from the second Update: sprite sheets, the static Pixel and
    /// Circle images, the splash screen and the watermark, which is initialised here but drawn only
    /// by Draw directly.
    /// </summary>
    private void Load()
    {
      _contentLoader.LoadSpriteSheets();
      Pixel = _contentLoader.LoadTexture("Pixel", false);
      Circle = _contentLoader.LoadTexture("circlemask", true);

      _splashScreen = new SplashScreenComponent(this);
      this.Components.Add(_splashScreen);

      _watermark = new WatermarkComponent(this);
      _watermark.Initialize();
    }

    /// <summary>
    /// Starts a level from the stored _level without the loading screen; Update calls this only
    /// when _level is already set. With _level null, the name would be titlescreen once both
    /// stickman and friend nodes exist in saved data, otherwise introlevel.
    /// </summary>
    private void LoadFromViewer()
    {
      _contentLoader.LoadSpriteSheets();

      _levelComponent = new LevelComponent(this);
      if (_level == null)
      {
        if(_gameDataManager.StickmanNodes != null && _gameDataManager.FriendNodes != null)
          _levelComponent.LevelName = "titlescreen";
        else
          _levelComponent.LevelName = "introlevel";
      }
      else
      {
        _levelComponent.Level = _level;
        _levelComponent.LevelName = _level.Name;
      }
      _levelComponent.UpdateOrder = 2;
      //we assume we are loading from the level viewer
      _gameDataManager.CurrentLevel = _levelComponent.LevelName;
      // Resetting the counters and saving makes the save data point at the level chosen here.
      _gameDataManager.ResetLevelCounters();
      _gameDataManager.SaveGame();

      _levelComponent.Initialize();

      foreach (var sound in _levelComponent.Level.SoundsToLoad)
      {
        _contentLoader.LoadSound(sound);
      }

      // The intro level sets its track but turns music off through NoMusic; every other level uses
      // its own Music setting.
      if (_level.Name == "introlevel")
      {
        _musicManager.SetMusic("creepymusic1");
        _musicManager.NoMusic = true;
      }
      else
      {
        _musicManager.SetMusic(_level.Music);
      }

      OnLevelLoaded();
    }

    private void LoadLevel()
    {
      LoadLevel("firstlevel");
    }

    /// <summary>
    /// Starts a level switch: clears the spotlight and its input restriction, blocks actions, and
    /// hands the current level component to the loading screen for disposal. The loading screen
    /// then builds levelName, and Update calls OnLevelLoaded once it reports FinishedLoading.
    /// </summary>
    private void LoadLevel(string levelName)
    {
      DestroySpotLight(true);
      _inputManager.AllowAction = false;
      _loaderBusy = true;

      _gameDataManager.ResetLevelCounters();

      if (_levelComponent != null)
      {
        // Title and level select screens are never stored as PreviousLevel.
        if (_levelComponent.Level.Name != "titlescreen" && _levelComponent.Level.Name != "levelselect")
          _loadingScreen.PreviousLevel = _levelComponent.Level;
        _gameDataManager.Stickman = null;
        // LastLevel is what a previouslevel message later returns to.
        _gameDataManager.GameData.LastLevel = _levelComponent.LevelName;
        Components.Remove(_levelComponent);
        _loadingScreen.LevelToDispose = _levelComponent;
      }

      Components.Add(_loadingScreen);

      _waitForLoadingScreen = true;
      _loadingScreen.LoadLevel(levelName);
    }

    /// <summary>
    /// Finishes a level switch: swaps the loading screen for the new level component in Components,
    /// points the camera at the stickman or the origin, keeps the keyboard only on the intro level,
    /// drops the splash screen, re-enables input and saves. Called by Update after loading
    /// completes and directly by LoadFromViewer.
    /// </summary>
    public void OnLevelLoaded()
    {
      Components.Remove(_loadingScreen);
      Components.Add(_levelComponent);

      _level = _levelComponent.Level;

      if (_levelComponent.Stickman != null)
      {
        _gameDataManager.Stickman = _levelComponent.Stickman;
        // Only levels with a stickman lock the camera; in the else branch the zoom resets around
        // Vector2.Zero and the lock is left as it was.
        _camera.LockToStickman = true;
        _camera.ResetZoom(_levelComponent.Stickman.Origin, false);
      }
      else
      {
        _camera.ResetZoom(Vector2.Zero, false);
      }

      if (IsFrameRateEnabled)
      {
        if (_frameRateCounter == null)
        {
          _frameRateCounter = new FrameRateCounter(this);
          Components.Add(_frameRateCounter);
        }
        else
        {
          // Removing and re-adding places the counter after the newly added level component in the
          // collection.
          Components.Remove(_frameRateCounter);
          Components.Add(_frameRateCounter);
        }
      }

      // The on-screen keyboard exists only on the intro level and is removed and disposed on any
      // other.
      if (_level.Name == "introlevel")
      {
        if (_keyboard == null)
        {
          _keyboard = new KeyboardComponent(this);
          Components.Add(_keyboard);
        }
      }
      else if (_keyboard != null)
      {
        Components.Remove(_keyboard);
        _keyboard.Dispose();
        _keyboard = null;
      }

      //If level is loaded from level viewer, we need to keep splash screen
      //alive so we can resume it after the new level is done loading.
      if (!_fromLevelViewer && _splashScreen != null)
      {
        Components.Remove(_splashScreen);
        _splashScreen.Dispose();
        _splashScreen = null;
      }
      // Busy is cleared and actions re-enabled only after all setup above, so level messages
      // published during it are still ignored.
      _loaderBusy = false;
      _inputManager.AllowAction = true;
      _gameDataManager.SaveGame();
    }

    /// <summary>
    /// Returns a constant false, so the frame-rate counter is never created and the timing lines in
    /// Update and Draw are skipped.
    /// </summary>
    public static bool IsFrameRateEnabled
    {
      get
      {
        return false;
      }
    }
    /// <summary>
    /// Runs one frame in a fixed order: back button, staged startup, level-load polling, pencil
    /// input, registered components, manual overlays, then the screenshot countdown. The whole body
    /// sits in a try block whose catch discards any exception, so a failure just ends that frame's
    /// work.
    /// </summary>
    protected override void Update(GameTime gameTime)
    {
			try {
				if (_alertDialogOpen)
					return;
				var gps = GamePad.GetState (PlayerIndex.One);
				var buttons = gps.Buttons;
				// When the purchase service cannot close, an exit confirmation opens; either way
				// the edge check below still passes a fresh press on to BackButtonPressed in the
				// same frame.
				if (buttons.Back == ButtonState.Pressed) {
					// See if this is a purchase that can be closed
					PurchaseService purchService = Services.GetService<PurchaseService> ();
					if (!purchService.ClosePurchaseService ()) {
						// Create a confirmation window
						_alertDialogOpen = true;
						var builder = new Android.App.AlertDialog.Builder (Game.Activity)
							.SetTitle (_languageService.GetString ("popup_exit"))
							.SetMessage (_languageService.GetString ("popup_areyousure"))
							.SetPositiveButton (Android.Resource.String.Yes, (sender, e) => {
								_musicManager.End();
								Exit();
								_alertDialogOpen = false;
							})
							.SetNegativeButton (Android.Resource.String.No, (sender, e) => {
								_alertDialogOpen = false;
							})
							.SetCancelable (false);
						builder.Show ();
					}
					ButtonState currentBack = GamePad.GetState (PlayerIndex.One).Buttons.Back;
					if (currentBack == ButtonState.Pressed && currentBack != _oldBackButton) {
						BackButtonPressed ();
					}
					_oldBackButton = currentBack;
				} else
					_oldBackButton = ButtonState.Released;

				_lastGameTime = gameTime;

				DateTime updateStart = DateTime.Now;
        // Runs exactly once, on the second Update, because the pre-increment reaches 2 only then.
        if (++_loadedCount == 2)
        {
          _gameDataManager.LoadGame();
          Load();
        }

        // Once the splash is done, the null check makes this block run only once: the first level
        // starts loading and the stores, spinner and confirm popup are built, so those fields are
        // null before this point.
        if (_splashScreen != null && _splashScreen.EpicFinished && _loadingScreen == null)
        {
          _loadingScreen = new LoadingScreenComponent(this, _splashScreen);
          if (_level != null)
            LoadFromViewer();
          else
            LoadLevel();
          _splashScreen.AlsavioStarted = true;

          _powerUpStore = new PowerUpScreenComponent(this) { UpdateOrder = 2 };
          _powerUpStore.Initialize();

          _diamondStore = new StoreScreenComponent(this) { UpdateOrder = 2 };
          _diamondStore.Initialize();

          // UI elements are pinned at the origin with scale 1, with start positions matching so
          // they do not drift back.
          var firstElement = _loader.LoadElement("spinner");
          firstElement.X = firstElement.StartX = 0;
          firstElement.Y = firstElement.StartY = 0;
          firstElement.ScaleX = firstElement.ScaleY = 1;
          firstElement.UIElement = true;
          _spinner = new ElementComponent(this) { Element = firstElement };
          _spinner.Initialize();

          firstElement = _loader.LoadElement("powerup_confirm");
          firstElement.X = firstElement.StartX = 0;
          firstElement.Y = firstElement.StartY = 0;
          firstElement.ScaleX = firstElement.ScaleY = 1;
          firstElement.UIElement = true;
          _powerUpConfirm = new PowerUpConfirm(this)
          {
            Element = firstElement
          };
          _powerUpConfirm.Initialize();
        }
        // The component the loading screen built becomes current before OnLevelLoaded swaps it
        // into Components.
        if (_waitForLoadingScreen && _loadingScreen != null && _loadingScreen.FinishedLoading)
        {
          _waitForLoadingScreen = false;
          _levelComponent = _loadingScreen.LevelComponent;
          OnLevelLoaded();
        }

        // Reset on every frame before the components update.
        _inputManager.InUse = false;
        // Pencils only draw when mouse button is pressed
        if (!string.IsNullOrEmpty(PencilType))
        {
          var state = Mouse.GetState();
          if (state.LeftButton == ButtonState.Pressed)
          {
            _eventHelper.Fire(this, new DrawAStickman.Core.Json.Event() { Type = PencilType }, new Rectangle(state.X, state.Y, 1, 1));
          }
        }
        base.Update(gameTime);

        // While Spinning, only the spinner is updated; the stores and confirm popup stay frozen
        // until it clears.
        if (_gameDataManager.Spinning)
        {
          _spinner.Update(gameTime);
        }
        else
        {
          if (_gameDataManager.PowerUpStoreVisible)
          {
            _powerUpStore.Update(gameTime);
          }
          if (_powerUpConfirm != null)
          {
            _powerUpConfirm.Update(gameTime);
          }

          if (_gameDataManager.DiamondStoreVisible)
          {
            _diamondStore.Update(gameTime);
          }
        }

        // State 1 from RequestScreenShot becomes 2 on the next Update, and the capture fires on
        // the Update that makes it 21, twenty frames after the request.
        if (_screenShotState > 0)
        {
          _screenShotState++;
          if (_screenShotState > 20)
            TakeScreenShot();
        }

        if (_frameRateCounter != null)
        {
          _frameRateCounter.LastUpdate = (DateTime.Now - updateStart).TotalMilliseconds;
        }
      }
      catch (Exception) {
			}
    }


    protected void DeleteSaveGame()
    {
      _gameDataManager.DeleteGame();
      LoadLevel("introlevel");
    }

    /// <summary>
    /// Ignored while loading. The event name is normally the level to load, with some names
    /// remapped: endgamelevel completes the current level first, restartlevel reloads it,
    /// previouslevel returns to LastLevel or else levelselect, creditslevel goes to titlescreen,
    /// and startlevel publishes firelevel on the level topic when no level arrow states exist yet,
    /// otherwise levelselect.
    /// </summary>
    protected virtual void OnLevelMessage(GlobalMessage message)
    {
      if (_loaderBusy)
      {
        return;
      }
      string name = message.Event.Name;
      switch (name)
      {
        case "endgamelevel":
          _gameDataManager.CompleteLevel(_gameDataManager.CurrentLevel);
          LoadLevel(name);
          break;
        case "restartlevel":
          LoadLevel(_levelComponent.LevelName);
          break;
        case "previouslevel":
          if (_gameDataManager.GameData.LastLevel != null)
          {
            LoadLevel(_gameDataManager.GameData.LastLevel);
          }
          else
          {
            LoadLevel("levelselect");
          }
          break;
        case "startlevel":
          if (_gameDataManager.GameData.LevelArrowStates.Count < 1)
          {
            PublishGlobalEvent("level", "firelevel");
          }
          else
          {
            PublishGlobalEvent("level", "levelselect");
          }
          break;
        case "creditslevel":
          LoadLevel("titlescreen");
          break;
        default:
          LoadLevel(name);
          break;
      }
    }

    /// <summary>
    /// Maps the back button by current level: nothing on redraw_level, exit confirmation on
    /// introlevel, exit or settings-back on titlescreen, titlescreen from levelselect, credits and
    /// endgame, levelselect from pagesscreen. Any other level cancels drawing, then sends a
    /// backbutton event when paused or the stickman is dead, or else opens the pause screen.
    /// </summary>
    private void BackButtonPressed()
    {
      if (_loaderBusy || _levelComponent == null)
        return;

      switch (_gameDataManager.CurrentLevel)
      {
        case "redraw_level":
          break;
        case "introlevel":
          _alertDialogOpen = true;
          var builder = new Android.App.AlertDialog.Builder(Game.Activity)
            .SetTitle(_languageService.GetString("popup_exit"))
            .SetMessage(_languageService.GetString("popup_areyousure"))
            .SetPositiveButton(Android.Resource.String.Yes, (sender, e) => {
              _musicManager.End();
              Exit();
              _alertDialogOpen = false;
            })
            .SetNegativeButton(Android.Resource.String.No, (sender, e) => {
              _alertDialogOpen = false;
            })
            .SetCancelable(false);
          builder.Show();
          break;
        default:
          PublishGlobalEvent("drawing", "drawcancel");
          if (_levelComponent.Paused || _levelComponent.Stickman.Dead)
          {
            PublishGlobalEvent ("backbutton", "derp");
          }
          else
          {
            PublishGlobalEvent ("state", "pausescreen");
          }
          break;
        case "titlescreen":
          if (!_levelComponent.Paused)
          {
            Exit();
          }
          else
          {
            PublishGlobalEvent("state", "settingsback");
          }
          break;
        case "levelselect":
        case "creditslevel":
        case "endgamelevel":
          LoadLevel("titlescreen");
          break;
        case "pagesscreen":
          LoadLevel("levelselect");
          break;
      }
    }

    /// <summary>
    /// The pause variants only set Paused and the mute variants forward to the game data manager;
    /// backgroundpauselevel is skipped while loading and also cancels drawing.
    /// </summary>
    private void OnUIMessage(GlobalMessage message)
    {
      switch (message.Event.Name)
      {
        case "backgroundpauselevel":
          if (_loaderBusy)
            break;
          _levelComponent.Paused = true;
          PublishGlobalEvent("drawing", "drawcancel");
          break;
        case "pause":
        case "pausenomute":
        case "pauseforhint":
          if (_levelComponent != null)
            _levelComponent.Paused = true;
          break;
        case "unpause":
        case "unpausenomute":
          _levelComponent.Paused = false;
          break;
        case "deletesave":
          DeleteSaveGame();
          break;
        case "mutesound":
          _gameDataManager.Mute();
          break;
        case "unmutesound":
          _gameDataManager.Unmute();
          break;
        case "mutemusic":
          _gameDataManager.MuteMusic();
          break;
        case "unmutemusic":
          _gameDataManager.UnmuteMusic();
          break;
      }
    }

    /// <summary>
    ///  restore from resume manager
    /// </summary>
    public virtual void OnResume()
    {
      // Rebuilds the spotlight from the input manager's restricted circle, whose X and Y hold the
      // center and Z the radius.
      if (_inputManager.RestrictedCircle.HasValue)
      {
        CreateSpotLight(new Vector2(_inputManager.RestrictedCircle.Value.X, _inputManager.RestrictedCircle.Value.Y), _inputManager.RestrictedCircle.Value.Z);
      }
    }

    /// <summary>
    /// Handles only friendname: stores a fixed friend name chosen by the language culture, saves,
    /// then publishes begin on the stickmanfriend topic before friendnamed on the state topic.
    /// </summary>
    private void OnKeyboardMessage(GlobalMessage message)
    {
      if (message.Event.Name == "friendname")
      {
        string name;
        if (_languageService.Culture == Culture.Chinese)
        {
          name = "朋友";
        }
        else
        {
          name = "BO";
        }
        _gameDataManager.GameData.FriendName = name;
        _gameDataManager.SaveGame();
        _messenger.Publish("stickmanfriend", new GlobalMessage(this, new GlobalEvent() { Name = "begin", Type = "stickmanfriend" }));
        _messenger.Publish("state", new GlobalMessage(this, new GlobalEvent() { Name = "friendnamed", Type = "state" }));
      }
    }

    private void OnStateMessage(GlobalMessage message)
    {
      if (message.Event.Name == GameOverRestart)
        LoadLevel(_levelComponent.LevelName);
    }

    private void OnStartMusicMessage(GlobalMessage message)
    {
      // Level music changes are ignored while _fromLevelViewer is set.
      if (!_fromLevelViewer)
        _musicManager.SetMusic(message.Event.Name);
    }

    /// <summary>
    /// The four share targets all start the same delayed screenshot with different ShareOptions;
    /// finished picks the state event that restores the UI, checked in order: intro level, redraw
    /// level, paused level, unfinished second tutorial on bridgelevel, then the default
    /// drawstateback.
    /// </summary>
    private void OnShareMessage(GlobalMessage message)
    {
      switch (message.Event.Name)
      {
        case "wechat":
          RequestScreenShot(ShareOptions.Wechat);
          break;
        case "weibo":
          RequestScreenShot(ShareOptions.Weibo);
          break;
        case "moments":
          RequestScreenShot(ShareOptions.Moments);
          break;
        case "screenshot":
          RequestScreenShot(ShareOptions.Contest);
          break;
        case "finished":
          if (_gameDataManager.CurrentLevel == "introlevel")
          {
            if (!_gameDataManager.Stickman.Completed)
            {
              PublishGlobalEvent("state", "stickmanshowdonebutton");
            }
            else
            {
              PublishGlobalEvent("state", "showdonebutton");
            }
          }
          else if (_gameDataManager.CurrentLevel == "redraw_level")
          {
            PublishGlobalEvent("state", "stickmanshowdonebutton");
          }
          else if (_levelComponent != null && _levelComponent.Paused)
          {
            PublishGlobalEvent("state", "pausescreen");
          }
          else if (!_gameDataManager.GameData.Tutorial2Complete && _gameDataManager.CurrentLevel == "bridgelevel")
          {
            PublishGlobalEvent("state", "level2tutorialshowdonebutton");
          }
          else
          {
            PublishGlobalEvent("state", "drawstateback");
          }
          break;
      }
    }

    private void OnSpotLightMessage(GlobalMessage message)
    {
      switch (message.Event.Name)
      {
        case "destroy":
          DestroySpotLight();
          break;
      }
    }

    /// <summary>
    /// For components drawing inside Draw's open batch: ends it and reopens with the camera matrix
    /// for world drawing, while ResetSpriteBatchUI reopens with Screen.AdjustedMatrix for
    /// screen-space drawing; both need a batch already begun.
    /// </summary>
    public void ResetSpriteBatch()
    {
      _spriteBatch.End();
      _spriteBatch.Begin(SpriteSortMode.Deferred, _blendState, _samplerState, DepthStencilState.None, _rasterState, null, _camera.Matrix);
    }

    public void ResetSpriteBatchUI()
    {
      _spriteBatch.End();
      _spriteBatch.Begin(SpriteSortMode.Deferred, _blendState, SamplerState.LinearWrap, DepthStencilState.None, _rasterState, null, Screen.AdjustedMatrix);
    }

    /// <summary>
    /// Begin-only variants for callers that have no batch open.
    /// </summary>
    public void SpriteBatchBegin()
    {
      _spriteBatch.Begin(SpriteSortMode.Deferred, _blendState, _samplerState, DepthStencilState.None, _rasterState, null, _camera.Matrix);
    }

    public void UISpriteBatchBegin()
    {
      _spriteBatch.Begin(SpriteSortMode.Deferred, _blendState, SamplerState.LinearWrap, DepthStencilState.None, _rasterState, null, Screen.AdjustedMatrix);
    }

    /// <summary>
    /// Multiply blend: output color is source times destination with a zero destination factor, so
    /// white leaves the scene unchanged and darker colors darken it.
    /// </summary>
    BlendState _multiplyBlend = new BlendState()
    {
      ColorBlendFunction = BlendFunction.Add,
      ColorSourceBlend = Blend.DestinationColor,
      ColorDestinationBlend = Blend.Zero,
    };

    public void SpotLightSpriteBatchBegin()
    {
      _spriteBatch.Begin(SpriteSortMode.Deferred, _multiplyBlend, SamplerState.PointWrap, DepthStencilState.None, _rasterState, null, Screen.AdjustedMatrix);
    }

    /// <summary>
    /// Draws the world and components in one batch with the camera matrix, then the manual
    /// overlays: spinner while Spinning, else the tinted backdrop with whichever stores are
    /// visible, then the confirm popup and, during capture, the watermark. After that batch ends,
    /// the spotlight is multiplied over the screen and the level's post-spotlight elements are
    /// drawn on top in a new batch. Exceptions are caught and discarded.
    /// </summary>
    protected override void Draw(GameTime gameTime)
    {
			try {
				if(_resumer.IsLoaded)
					_resumer.Unload();

				DateTime drawStart = DateTime.Now;

				GraphicsDevice.Clear (Color.Black);

				_spriteBatch.Begin (SpriteSortMode.Deferred, _blendState, _samplerState, DepthStencilState.None, _rasterState, null, _camera.Matrix);
				base.Draw (gameTime);
				// The spinner is left out of screenshots because the watermark is active during
				// the capture draw.
				if (_gameDataManager.Spinning && !_watermark.Active) {
					_spinner.Draw (gameTime);

				} else if (_gameDataManager.PowerUpStoreVisible || _gameDataManager.DiamondStoreVisible) {
					_spriteBatch.Draw (Pixel.Texture, Screen.Bounds, BrownTown);
					if (_gameDataManager.PowerUpStoreVisible) {
						_powerUpStore.Draw (gameTime);
					}
					if (_gameDataManager.DiamondStoreVisible) {
						_diamondStore.Draw (gameTime);
					}
				}

				if (_powerUpConfirm != null) {
					_powerUpConfirm.Draw (gameTime);
				}

				if (_watermark.Active)
					_watermark.Draw (gameTime);

				_spriteBatch.End ();

				if (_spotCenter.HasValue && _spotRadius.HasValue && !_watermark.Active) {
					DrawSpotLight ();
					//The goo is drawn on top of spotlight, but some elements, like character, outlines, and speech bubbles should
					// be drawn on top of the goo.
					if (_levelComponent != null) {
						_spriteBatch.Begin (SpriteSortMode.Deferred, _blendState, _samplerState, DepthStencilState.None, _rasterState, null, _camera.Matrix);
						_levelComponent.DrawPostSpotLight (gameTime);
						_spriteBatch.End ();
					}
				}

				if (_frameRateCounter != null) {
					_frameRateCounter.LastDraw = (DateTime.Now - drawStart).TotalMilliseconds;
				}

			}
			catch { }
    }

    /// <summary>
    /// Builds the spotlight mask: a square around the center, shrunk to the trimmed area when the
    /// sprite sheet trimmed the circle, and four DarkGray bands covering everything outside it.
    /// Example: center (400, 240) and radius 100 give the square (300, 140, 200, 200); top is (300,
    /// 0, 200, 140), bottom starts at y 340, left covers x 0 to 300 at full height, and right
    /// starts at x 500.
    /// </summary>
    public void DrawSpotLight()
    {
      if (!_spotCenter.HasValue || !_spotRadius.HasValue)
      {
        return;
      }
      Vector2 center = _spotCenter.Value;
      float radius = _spotRadius.Value;
      Rectangle CircleRect = new Rectangle((int)(center.X - radius), (int)(center.Y - radius), (int)(radius * 2), (int)(radius * 2));
      if (Circle.SpriteTile != null && Circle.SpriteTile.Trimmed)
      {
        Vector2 TrimOffset = new Vector2(
         (float)Circle.SpriteTile.SpriteSourceSize.X,
         (float)Circle.SpriteTile.SpriteSourceSize.Y);
        TrimOffset.X *= (CircleRect.Width / Circle.SpriteTile.SourceSize.X); // Consider Scaling
        TrimOffset.Y *= (CircleRect.Height / Circle.SpriteTile.SourceSize.Y); // Consider Scaling
        CircleRect.X += (int)TrimOffset.X;   // Move the Rect to where the trimmed sprite would be drawn
        CircleRect.Y += (int)TrimOffset.Y;
        CircleRect.Width = (int)(CircleRect.Width * (Circle.SpriteTile.SpriteSourceSize.Width / Circle.SpriteTile.SourceSize.X));   // Scale down to the size of the sprite image
        CircleRect.Height = (int)(CircleRect.Height * (Circle.SpriteTile.SpriteSourceSize.Height / Circle.SpriteTile.SourceSize.Y));  // of the sprite image
      }
      // Top and bottom are only as wide as the square, since the left and right bands already
      // cover the full height on either side.
      Rectangle top = new Rectangle(CircleRect.X, 0, CircleRect.Width, CircleRect.Y);
      Rectangle bottom = new Rectangle(CircleRect.X,
          CircleRect.Bottom,
          CircleRect.Width,
          (int)(Screen.Height - CircleRect.Bottom));
      Rectangle left = new Rectangle(0,
          0,
          CircleRect.X,
          (int)Screen.Height);
      Rectangle right = new Rectangle(CircleRect.Right,
          0,
          (int)(Screen.Width - CircleRect.Right),
          (int)Screen.Height);

      SpotLightSpriteBatchBegin();
      _spriteBatch.Draw(Pixel.Texture, top, Color.DarkGray);
      _spriteBatch.Draw(Pixel.Texture, bottom, Color.DarkGray);
      _spriteBatch.Draw(Pixel.Texture, left, Color.DarkGray);
      _spriteBatch.Draw(Pixel.Texture, right, Color.DarkGray);
      _spriteBatch.Draw(Circle.Texture, CircleRect, Circle.SpriteTile.Frame, Color.White);
      _spriteBatch.End();
    }

    /// <summary>
    /// Stores the spotlight and restricts input to the same circle; a failure is logged instead of
    /// thrown.
    /// </summary>
    public void CreateSpotLight(Vector2 center, float radius)
    {
      try
      {
        _spotCenter = center;
        _spotRadius = radius;
        _inputManager.SetRestrictedCircle(center, radius);
      }
      catch (Exception e)
      {
        Logger.Log(e.ToString());
        Logger.Log("failed to create spotlight");
      }
    }

    /// <summary>
    /// LoadLevel clears both; passing false removes the visual but leaves the input restriction in
    /// place.
    /// </summary>
    public void DestroySpotLight(bool clearRestrictedCircle = true)
    {
      _spotCenter = null;
      _spotRadius = null;
      if (clearRestrictedCircle)
      {
        _inputManager.ClearRestrictedCircle();
      }
    }

		/// <summary>
		/// Acts only while a promo is active. showpromopopup locks the UI with Spinning while the
		/// reward code UI runs, and the continuation runs on the captured synchronization context.
		/// The checks must stay in this order: IsCompleted is also true for faulted and cancelled
		/// tasks, so the last branch is reached only on success.
		/// </summary>
		private void OnPromoMessage(GlobalMessage message)
		{
			if (CurrentPromo == Promo.None) return;
			switch (message.Event.Name)
			{
				case "showpromopopup":
					_gameDataManager.Spinning = true;
					var rewardPopupTask = _rewardService.UseCodeUI ();
					rewardPopupTask.ContinueWith((t) => {
						if (t.IsFaulted) {
							_gameDataManager.Spinning = false;
							PublishGlobalEvent("promo", "failure");
						} else if (t.IsCanceled) {
							_gameDataManager.Spinning = false;
							// Quietly cancel
						} else if (t.IsCompleted) {
							_gameDataManager.Spinning = false;
							_gameDataManager.GivePromoRewards(CurrentPromo);
							PublishGlobalEvent("promo", "success");
						}
					}, TaskScheduler.FromCurrentSynchronizationContext ());
					break;
			}
		}

    /// <summary>
    /// Locks input with Spinning and starts the countdown that Update advances; the capture happens
    /// twenty frames later.
    /// </summary>
    public virtual void RequestScreenShot(ShareOptions shareOptions)
    {
      // Lock player from doing anything else while sharing
      _gameDataManager.Spinning = true;
      _screenShotState = 1;
      ScreenShotShareOptions = shareOptions;
    }

    /// <summary>
    /// Clears a DarkGray render target, then renders one full Draw with the watermark active into a
    /// second back-buffer-sized target, saves it as a bitmap and, after a one-second delay on a
    /// background task, calls ShareWithChina on the Android UI thread. Exceptions are discarded,
    /// and _screenShotState returns to 0 either way.
    /// </summary>
    protected virtual void TakeScreenShot() {
			try {
				int screenShotWidth = _graphics.PreferredBackBufferWidth;

				// Clears a background render target.
				RenderTarget2D renderTargetBackground = new RenderTarget2D (GraphicsDevice, 
					                                      _graphics.PreferredBackBufferWidth, _graphics.PreferredBackBufferHeight);
				GraphicsDevice.SetRenderTarget (renderTargetBackground);
				GraphicsDevice.Clear (Color.DarkGray);
				GraphicsDevice.SetRenderTarget (null);

				// Draws the scene with the watermark into a separate render target.
				RenderTarget2D renderTarget = new RenderTarget2D (GraphicsDevice, screenShotWidth, _graphics.PreferredBackBufferHeight);
				GraphicsDevice.SetRenderTarget (renderTarget);
				_watermark.Activate (ScreenShotShareOptions);
				Draw (_lastGameTime);
				_watermark.Active = false;
				GraphicsDevice.SetRenderTarget (null);

				Android.Graphics.Bitmap bmp;

				bmp = renderTarget.SaveAsPng(screenShotWidth, _graphics.PreferredBackBufferHeight);
				IsSharing = true;
				System.Threading.Tasks.Task.Factory.StartNew(()=>{
					System.Threading.Thread.Sleep(1000);
				}).ContinueWith(t=>{
					Game.Activity.RunOnUiThread(() => ShareWithChina(bmp, "screenshot", ScreenShotShareOptions));
				});
			} catch (Exception) {
			}
      _screenShotState = 0;
    }

    /// <summary>
    /// This implementation only releases the Spinning lock and IsSharing; a contest screenshot
    /// taken on redraw_level also sends the player back to the previous level.
    /// </summary>
    public virtual void ShareWithChina(Android.Graphics.Bitmap bmp, string text, ShareOptions shareOptions)
    {
      _gameDataManager.Spinning = false;
      if (shareOptions == ShareOptions.Contest && _gameDataManager.CurrentLevel == "redraw_level")
      {
        PublishGlobalEvent("level", "previouslevel");
      }
      IsSharing = false;
    }

    /// <summary>
    /// The messenger topic and the event's Type are always the same string here.
    /// </summary>
    protected void PublishGlobalEvent(string type, string name)
    {
      _messenger.Publish(type, new GlobalMessage(this, new GlobalEvent { Type = type, Name = name }));
    }

    /// <summary>
    /// Base disposal runs first, then the handler subscriptions are removed and the managers
    /// created in SetupGame are disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      _messenger.Unsubscribe<GlobalMessage>("state", OnStateMessage);
      _messenger.Unsubscribe<GlobalMessage>("ui", OnUIMessage);
      _messenger.Unsubscribe<GlobalMessage>("level", OnLevelMessage);
      _messenger.Unsubscribe<GlobalMessage>("keyboard", OnKeyboardMessage);
      _messenger.Unsubscribe<GlobalMessage>("spotlight", OnSpotLightMessage);
      _messenger.Unsubscribe<GlobalMessage>("share", OnShareMessage);
      _messenger.Unsubscribe<GlobalMessage>("promo", OnPromoMessage);
      _gameDataManager.Dispose();
      _projectileManager.Dispose();
      _collisionManager.Dispose();
      _musicManager.Dispose();
    }
  }
}
