/*
 * Runs one game level as a drawable component. It loads the level definition and turns its
 * sprites, elements, UI entries and saved drawings into child components, then drives their update
 * and draw each frame. New drawings come in through the messenger topics state, cloudstart and
 * drawing, where the handlers create, add or cancel them; deletion requests are queued and applied
 * near the end of Update. The Elements, MovableElements and ProjectileElements lists are shared by
 * reference with the collision and projectile managers, so anything added here is what those
 * managers see. LoadContent fills the lists that Update and Draw walk, and Dispose undoes the
 * constructor's subscriptions and frees every child component.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DrawAStickman.Core;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
    /// <summary>
    /// Owns every component of the current level and decides which groups update when, depending on
    /// pause, store visibility, hint menu and contest state.
    /// </summary>
    public class LevelComponent : DrawableGameComponent
    {
        /// <summary>
        /// Resolved from the game services in the constructor; it turns names such as "hintmenu" or
        /// a pencil type plus "drawing" into Element, Drawing and Level objects.
        /// </summary>
        protected readonly DrawAStickman.Core.Json.ILoader _loader;
        protected readonly IMessengerHub _messenger;
        /// <summary>
        /// Receives the Elements, MovableElements and Stickman references from this class; its
        /// Update runs at the end of each Update unless the level is paused.
        /// </summary>
        private readonly CollisionManager _collisionManager;
        private readonly ProjectileManager _projectileManager;
    	protected readonly Camera _camera;
        private readonly ContentLoader _content;
        /// <summary>
        /// Holds the per-level counters that CreateElements increments and OnShowPathMessage reads
        /// to decide achievements.
        /// </summary>
        public GameDataManager GameDataManager;
        /// <summary>
        /// Created only when LevelName is not in NoHintLevels, so code that touches it must allow
        /// for null.
        /// </summary>
        private HintMenuComponent _hintMenu;
        private ElementComponent _ui_alert;
        /// <summary>
        /// Created only on "introlevel" and "redraw_level"; while it is in use, Update skips the
        /// UIElements group.
        /// </summary>
        private DrawingStoreComponent _drawingStore;
        /// <summary>
        /// Created only when a contest is active and sharing is not hidden; when it is visible,
        /// Update returns early and the rest of the level freezes.
        /// </summary>
        private ContestRulesComponent _contest;
        public Level Level;
        public string LevelName;
        public SpriteBatch SpriteBatch;
        /// <summary>
        /// World-space components that Draw sorts by DepthPoint; it holds drawings and level
        /// elements but not sprites or UI and purchase elements, which are drawn in their own
        /// passes.
        /// </summary>
        public List<BaseDrawableGameComponent> Components;
        /// <summary>
        /// UI components that still update while a store screen is visible and while the level is
        /// paused, so the stores stay usable in those states.
        /// </summary>
        public List<ElementComponent> PurchaseElements;
        public List<ElementComponent> UIElements;
        public List<ElementComponent> Elements;
        /// <summary>
        /// Elements whose Moves flag is set, plus every pooled projectile copy; this same list
        /// instance is the collision manager's MovableElements.
        /// </summary>
        public List<ElementComponent> MovableElements;
        public List<ProjectileElement> ProjectileElements;
        public List<SpriteComponent> Sprites;
        public List<DrawingComponent> Drawings;
		/// <summary>
		/// Drawings queued by DeleteDrawingMessage; Update removes and disposes them after its
		/// update loops, so a drawing can ask to be deleted without the lists changing in the
		/// middle of that frame's updates.
		/// </summary>
		private List<DrawingComponent> _drawingsToRemove = new List<DrawingComponent>();
        public PlayerComponent Stickman;
        /// <summary>
        /// Makes the first Update after creation return before anything updates, except on the
        /// title screen.
        /// </summary>
        private bool _firstUpdate = true;
        public bool Paused;
        /// <summary>
        /// Compared with each element's JSONFile in CreateElements; with no entries, no element is
        /// skipped.
        /// </summary>
        private string[] SkipElements = new string[] { };
        /// <summary>
        /// Level names that get no hint menu; CreateElements compares LevelName against this list
        /// with exact, case-sensitive matches.
        /// </summary>
        private string[] NoHintLevels = new string[]{"introlevel","titlescreen","levelselect","creditslevel","endgamelevel","pagesscreen","puzzle_boss","redraw_level","trophylevel"};

        /// <summary>
        /// Assigning each shared list to its manager and to the matching field in one statement
        /// ties both to the same instance. Replacing one of these fields later would leave the
        /// manager looking at the old list.
        /// </summary>
        public LevelComponent(Game game) : base(game)
        {
            SpriteBatch = game.Services.GetService<SpriteBatch>();
            Components = new List<BaseDrawableGameComponent>();
            PurchaseElements = new List<ElementComponent>();
            UIElements = new List<ElementComponent>();
            GameDataManager = Game.Services.GetService<GameDataManager>();
            _collisionManager = Game.Services.GetService<CollisionManager>();
            _projectileManager = Game.Services.GetService<ProjectileManager>();
            _projectileManager.ProjectileElements = ProjectileElements = new List<ProjectileElement>();
            _collisionManager.Elements = Elements = new List<ElementComponent>();
            _collisionManager.MovableElements = MovableElements = new List<ElementComponent>();
            Sprites = new List<SpriteComponent>();
            Drawings = new List<DrawingComponent>();
            _camera = Game.Services.GetService<Camera>();
            _loader = Game.Services.GetService<DrawAStickman.Core.Json.ILoader>();
            _content = Game.Services.GetService<ContentLoader>();
            _messenger = Game.Services.GetService<IMessengerHub>();
            // Each subscription here has a matching Unsubscribe in Dispose; a new topic needs
            // both, or the messenger keeps a handler pointing at a disposed level.
            _messenger.Subscribe<GlobalMessage>("cloudstart", OnCloudStartMessage);
            _messenger.Subscribe<GlobalMessage>("state",      OnStateMessage);
            _messenger.Subscribe<GlobalMessage>("drawing",    OnDrawingMessage);
            _messenger.Subscribe<GlobalMessage>("camera",     OnCameraMessage);
            _messenger.Subscribe<GlobalMessage>("levelpause", OnLevelPauseMessage);
            _messenger.Subscribe<GlobalMessage>("showpath",   OnShowPathMessage);
            // Subscribed with an empty topic, so DeleteDrawingMessage is matched by its type alone
            // and not by a topic name.
            _messenger.Subscribe<DeleteDrawingMessage>(string.Empty, OnDeleteDrawingMessage);
        }

        /// <summary>
        /// Handles the "drawing" topic. An "addnewdrawing" event adds the sending drawing to
        /// Components and Drawings, and any cancel event drops the newest drawing if it is not yet
        /// finished. Messages without a sender are ignored entirely.
        /// </summary>
        protected void OnDrawingMessage(GlobalMessage message)
        {
            if (message.Sender != null)
            {
                // Type tests run in this order, so a sender matching an earlier test never reaches
                // the later branches.
                if (message.Sender is DrawingComponent)
                {
                    var drawing = message.Sender as DrawingComponent;
                    if (message.Event.Name == "addnewdrawing")
                    {
                        Components.Add(drawing);
                        Drawings.Add(drawing);
                    }
                }
                else if (message.Sender is HeldDrawingComponent)
                {
                    var heldDrawing = message.Sender as HeldDrawingComponent;
                    if (message.Event.Name == "addnewdrawing")
                    {
                        Components.Add(heldDrawing);
                        Drawings.Add(heldDrawing);
                    }
                }
                else if (message.Sender is ArmorDrawingComponent)
                {
                    var armor = message.Sender as ArmorDrawingComponent;
                    if (message.Event.Name == "addnewdrawing")
                    {
                        Components.Add(armor);
                        Drawings.Add(armor);
                    }
                }
                // Runs for any sender, including ones that match none of the type tests above.
                if (message.Event.Name == "drawcancel" || message.Event.Name == "drawcancelnodraw")
                {
                    var lastDrawing = Drawings.LastOrDefault();
                    // Only an unfinished drawing is discarded, so a cancel after a drawing is
                    // Completed leaves it in place.
                    if (lastDrawing != null && !lastDrawing.Completed)
                    {
                        lastDrawing.Dispose();
                        Components.Remove(lastDrawing);
                        Drawings.Remove(lastDrawing);
                    }
                }
            }
        }

        /// <summary>
        /// Paused stops sprites, world elements, drawings and collisions in Update, but purchase
        /// and UI elements keep updating.
        /// </summary>
        protected virtual void OnLevelPauseMessage(GlobalMessage message)
        {
            switch (message.Event.Name)
            {
                case "pause":
                    Paused = true;
                    break;
                case "unpause":
                    Paused = false;
                    break;
            }
        }

        /// <summary>
        /// Checks the achievement conditions for two named levels when a path is shown. Every check
        /// counts elements by JSONFile and current state, then compares the count with a level
        /// total gathered in CreateElements.
        /// </summary>
        private void OnShowPathMessage(GlobalMessage message)
        {
            if (LevelName == "spookylevel")
            {
                if (!GameDataManager.Achievements.Hypnotist.IsEarned)
                {
                    // Example: a level with 3 zombies gives ZombiesOnCurrentLevel = 3; if all 3
                    // are in "idleright" or "idleleft" now, 3 >= 3 earns Hypnotist.
                    var dazedZombies = 0;
                    foreach (var movable in MovableElements)
                    {
                        if (movable.Element.JSONFile == "spooky_zombie")
                        {
                            if (movable.CurrentState.Name == "idleright" || movable.CurrentState.Name == "idleleft")
                            {
                                dazedZombies += 1;
                            }
                        }
                    }
                    if (dazedZombies >= GameDataManager.ZombiesOnCurrentLevel)
                    {
                        GameDataManager.EarnAchievement(GameDataManager.Achievements.Hypnotist);
                    }
                }
                if (!GameDataManager.Achievements.PumpkinMaster.IsEarned)
                {
                    var litPumpkins = 0;
                    // Pumpkins are not movable, so this loop walks Elements and not
                    // MovableElements.
                    foreach (var movable in Elements)
                    {
                        if (movable.Element.JSONFile == "spooky_pumpkin")
                        {
                            if (movable.CurrentState.Name == "burn1" || movable.CurrentState.Name == "burn2")
                            {
                                litPumpkins += 1;
                            }
                        }
                    }
                    if (litPumpkins >= GameDataManager.PumpkinsOnCurrentLevel)
                    {
                        GameDataManager.EarnAchievement(GameDataManager.Achievements.PumpkinMaster);
                    }
                }

                // Compares the zombies dazed over the play-through with those already dazed at the
                // start. For example, 2 at the start and 2 now gives 0, which earns AntiHypnotist,
                // while 2 at the start and 3 now gives 1, which does not.
                if ((GameDataManager.ZombiesDazedOnLevelPlayThrough - GameDataManager.ZombiesDazedOnLevelStart) <= 0)
                {
                    GameDataManager.EarnAchievement(GameDataManager.Achievements.AntiHypnotist);
                }
            }
            else if (LevelName == "bucketlevel")
            {
                // BucketList is earned only if no raincloud was drawn on this level, that is, the
                // count is zero or below.
                if (GameDataManager.RaincloudsDrawnOnCurrentLevel <= 0)
                {
                    GameDataManager.EarnAchievement(GameDataManager.Achievements.BucketList);
                }
            }
        }

        /// <summary>
        /// Handles the separate "cloudstart" topic. It starts a cloud drawing only when the cloud
        /// pencil is unlocked; otherwise the event is ignored and nothing is added.
        /// </summary>
        protected virtual void OnCloudStartMessage(GlobalMessage message)
        {
            string drawingName;
            Drawing drawing;
            switch (message.Event.Name)
            {
                case "drawstart":
                    if (GameDataManager.GameData.CloudPencilUnlocked)
                    {
                        drawingName = "clouddrawing";
                        drawing = _loader.LoadDrawing(drawingName);
                        drawing.JSONFile = drawingName;
                        drawing.Type = "cloud";
                        // UpdateOrder -1 puts a drawing started at run time ahead of
                        // higher-ordered drawings when Update sorts Drawings.
                        var startDrawing = new CloudDrawingComponent(base.Game) { UpdateOrder = -1, Drawing = drawing };
                        startDrawing.Initialize();
                        Components.Add(startDrawing);
                        Drawings.Add(startDrawing);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles the "state" topic. It creates a drawing component for the pencil that sent the
        /// message, or for the stickman by default, or cancels the newest unfinished drawing.
        /// </summary>
        protected virtual void OnStateMessage(GlobalMessage message)
        {
            // Null when the sender is not a pencil, for example on "stickmandrawstart" published
            // by this class, which makes the type fall back to "stickman".
            var pencilComponent = message.Sender as PencilComponent;
            string drawingName;
            switch (message.Event.Name)
            {
                case "startgame":
                    // The republished message goes to the "state" topic, so every subscriber to
                    // it, this handler included, receives "stickmandrawstart" and starts the
                    // stickman drawing.
                    _messenger.Publish("state",
                        new GlobalMessage(this, "stickmandrawstart"));
                    break;
                case "drawstart":
                case "stickmandrawstart":
                case "level1tutorialdrawstart":
                case "level2tutorialdrawstart":
                    string type = "stickman";
                    if (pencilComponent != null)
                    {
                        type = pencilComponent.Type;
                    }
                    // The drawing definition is looked up by type plus "drawing"; for example, a
                    // pencil of type "axe" loads "axedrawing", which the switch below turns into a
                    // HeldDrawingComponent.
                    drawingName = type + "drawing";
                    var drawing = _loader.LoadDrawing(drawingName);
                    drawing.JSONFile = drawingName;
                    drawing.Type = type;
                    DrawingComponent startDrawing = null;
                    switch (drawing.Type)
                    {
                        case "stickman":
                            startDrawing = new PlayerComponent(base.Game) { Level = Level, UpdateOrder = -1, Drawing = drawing };
                            // The player drawing is also published to the collision manager, which
                            // tests the world against it, and to the Stickman field used by camera
                            // zoom and Dispose.
                            Stickman = startDrawing as PlayerComponent;
                            _collisionManager.Stickman = Stickman;
                            break;
                        case "stickmanfriend":
                            // SaveAs is set only for the friend drawing; the other types keep
                            // whatever the loaded definition holds.
                            drawing.SaveAs = "stickmanfriend";
                            startDrawing = new StickmanComponent(base.Game) { UpdateOrder = -1, Drawing = drawing };
                            break;
                        case "cloud":
                            // When the cloud pencil is locked, startDrawing stays null and the
                            // guard below adds nothing.
                            if (GameDataManager.GameData.CloudPencilUnlocked)
                            {
                                startDrawing = new CloudDrawingComponent(base.Game) { UpdateOrder = -1, Drawing = drawing };
                            }
                            break;
                        case "snowcloud":
                            startDrawing = new SnowCloudDrawingComponent(base.Game) { UpdateOrder = -1, Drawing = drawing };
                            break;
                        case "key":
                        case "axe":
                            startDrawing = new HeldDrawingComponent(base.Game) { UpdateOrder = -1, Drawing = drawing };
                            break;
                        case "armor":
                            int armorValue;
                            // An armor drawing needs at least one owned armor power-up.
                            // TryGetValue also covers a dictionary with no Armor entry; without
                            // armor, the power-up screen is asked for and no drawing is started.
                            if(GameDataManager.PowerUpsOwned.TryGetValue(PowerUp.Armor, out armorValue) && armorValue > 0)
                            {
                                PublishGlobalEvent("armorstart", "drawstart");
                                startDrawing = new ArmorDrawingComponent(base.Game) { UpdateOrder = -1, Drawing = drawing };
                            }
                            else
                            {
                                PublishGlobalEvent("powerup", "showarmor");
                            }
                            break;
                        default:
                            startDrawing = new DrawingComponent(base.Game) { UpdateOrder = -1, Drawing = drawing };
                            break;
                    }
                    // Null when a locked cloud or missing armor left no component, so the event
                    // then changes nothing in the level.
                    if (startDrawing != null)
                    {
                        startDrawing.Initialize();
                        Components.Add(startDrawing);
                        Drawings.Add(startDrawing);
                    }
                    break;
                case "drawcancel":
                case "drawcancelnodraw":
                    var lastDrawing = Drawings.LastOrDefault();
                    if (lastDrawing != null && !lastDrawing.Completed)
                    {
                        lastDrawing.Dispose();
                        Components.Remove(lastDrawing);
                        Drawings.Remove(lastDrawing);
                    }
                    break;
            }
        }

        /// <summary>
        /// On "zoomout" it zooms the camera to the stickman's origin with the arguments shown; with
        /// no stickman yet, the event is ignored.
        /// </summary>
        private void OnCameraMessage(GlobalMessage message)
        {
            if (message.Event.Name == "zoomout")
            {
                if (Stickman != null)
                {
                    _camera.ZoomToPoint(Stickman.Origin, 0.75f, true);
                }
            }
        }
		
		/// <summary>
		/// Only queues the drawing; the removal, the Dispose and taking it out of Components happen
		/// at the end of the next Update that gets that far.
		/// </summary>
		private void OnDeleteDrawingMessage(DeleteDrawingMessage message)
		{
			_drawingsToRemove.Add(message.Drawing);
		}

        /// <summary>
        /// Builds the level: it loads the definition if needed, configures collisions and camera
        /// bounds, adds the armor pencil, then creates elements, sprites and saved drawings, in
        /// that order.
        /// </summary>
        protected override void LoadContent()
        {
            base.LoadContent();

            // A Level assigned before LoadContent is kept; the loader is used only when a name is
            // set and no level object exists yet.
            if (!string.IsNullOrEmpty(LevelName) && Level == null)
            {
                Level = _loader.LoadLevel(LevelName);
            }

            if (Level != null)
            {
                _collisionManager.LevelCollisionBounds = Level.CollisionBounds;
                // The camera's maximum position is the level's width and height, which keeps the
                // view inside the level area.
                _camera.MaxPosition = new Vector2(Level.Width, Level.Height);
                // The switch tests GameDataManager.CurrentLevel, not LevelName. Every level except
                // the three listed gets the "armor" pencil, added once even if LoadContent runs
                // again on the same Level.
                switch (GameDataManager.CurrentLevel)
                {
                    case "introlevel":
                    case "trophylevel":
                    case "firelevel":
                        break;
                    default:
                        if (Level.Pencils.Contains("armor") == false)
                        {
                            Level.Pencils.Add("armor");
                        }
                        break;
                }

                // Elements come before sprites and drawings; the drawings then follow elements in
                // Components, and because OrderBy is stable that order only matters when two
                // DepthPoint values are equal.
                CreateElements();

                foreach (var sprite in Level.Sprites)
                {
                    var spriteComponent = new SpriteComponent(base.Game) { Sprite = sprite };
                    Sprites.Add(spriteComponent);
                    spriteComponent.Initialize();
                }

                // Saved drawings are matched to component types in a fixed order; CanHold is
                // tested before the "armor" type, so a holdable armor drawing becomes a
                // HeldDrawingComponent.
                foreach (var drawing in Level.Drawings)
                {
                    DrawingComponent drawingComponent;
                    if (drawing.Type == "stickman")
                    {
                        // Unlike the drawings started in OnStateMessage, saved player and friend
                        // drawings keep the default UpdateOrder, so they update after the run-time
                        // drawings set to -1.
                        drawingComponent = new PlayerComponent(base.Game) { Level = Level, Drawing = drawing };
                        Stickman = drawingComponent as PlayerComponent;
                        _collisionManager.Stickman = Stickman;
                    }
                    else if (drawing.Type == "stickmanfriend")
                    {
                        drawingComponent = new StickmanComponent(base.Game) { Drawing = drawing };
                    }
                    else if (drawing.Type == "stickmantitle" ||
                        drawing.Type == "stickmanloading" ||
                        drawing.Type == "stickmanend" ||
                        drawing.Type == "stickmanfriendend")
                    {
                        drawingComponent = new ColorDrawingComponent(base.Game) { Drawing = drawing };
                    }
                    else if (drawing.Type == "cloud")
                    {
                        drawingComponent = new CloudDrawingComponent(base.Game) { UpdateOrder = -1, Drawing = drawing };
                    }
                    else if (drawing.Type == "snowcloud")
                    {
                        drawingComponent = new SnowCloudDrawingComponent(base.Game) { UpdateOrder = -1, Drawing = drawing };
                    }
                    else if (drawing.CanHold)
                    {
                        drawingComponent = new HeldDrawingComponent(base.Game) { Drawing = drawing };
                    }
                    else if (drawing.Type == "armor")
                    {
                        drawingComponent = new ArmorDrawingComponent(base.Game) { Drawing = drawing };
                    }
                    else
                    {
                        drawingComponent = new DrawingComponent(base.Game) { Drawing = drawing };
                    }

                    Drawings.Add(drawingComponent);
                    Components.Add(drawingComponent);
                    // Here Initialize runs after the component is listed, while in OnStateMessage
                    // it runs before; nothing in between reads the lists.
                    drawingComponent.Initialize();
                }
            }
        }

        /// <summary>
        /// Creates the hint menu, alert and store overlays, then the level's UI entries, then its
        /// world elements, while counting certain elements into GameDataManager. The overlays live
        /// in their own fields and are not put into UIElements or Components.
        /// </summary>
        public virtual void CreateElements()
        {
            Element element;
            if (!NoHintLevels.Contains(LevelName))
            {
                element = _loader.LoadElement("hintmenu");
                element.UIElement = true;
                // Overlay elements are forced to screen space at origin 0,0 with scale 1, whatever
                // their definitions hold.
                element.X = element.StartX = 0f;
                element.Y = element.StartY = 0f;
                element.ScaleX = element.ScaleY = 1f;
                _hintMenu = new HintMenuComponent(base.Game) { Element = element, Level = Level, Moves = element.Moves };
                _hintMenu.Initialize();
            }
            element = _loader.LoadElement("ui_alert");
            element.UIElement = true;
            element.X = element.StartX = 0f;
            element.Y = element.StartY = 0f;
            element.ScaleX = element.ScaleY = 1f;
            _ui_alert = new ElementComponent(base.Game) { Element = element, Level = Level, Moves = element.Moves };
            _ui_alert.Initialize();

            if (LevelName == "introlevel" || LevelName == "redraw_level")
            {
                element = _loader.LoadElement("drawingstore");
                element.UIElement = true;
                element.X = element.StartX = 0f;
                element.Y = element.StartY = 0f;
                element.ScaleX = element.ScaleY = 1f;
                _drawingStore = new DrawingStoreComponent(base.Game) { Element = element, Level = Level, Moves = element.Moves };
                _drawingStore.Initialize();

                if (StickmanGame.ContestActive && !StickmanGame.HideSharing)
                {
                    _contest = new ContestRulesComponent(base.Game) { UpdateOrder = 2 };
                    _contest.Initialize();
                }
            }

            // Each UI entry becomes at most one component. Entries for the wrong platform, with no
            // promotion running, or with a Game Center JSONFile are dropped before any component
            // is created.
            foreach (var uiElement in Level.UIElements)
            {
                ElementComponent component = null;
                if (!SkipElements.Contains(uiElement.JSONFile))
                {
                    if (!StickmanGame.IsGameHall && uiElement.JSONFile == "levelselect_chinamobilepopup")
                    {
                        continue;
                    }
                    // Promotion elements are shown only while StickmanGame.CurrentPromo is not
                    // Promo.None.
                    if ((uiElement.JSONFile == "levelselect_promosuccesspopup" || 
                        uiElement.JSONFile == "levelselect_promobutton" || 
                        uiElement.JSONFile == "titlescreen_promobutton") && StickmanGame.CurrentPromo == Promo.None)
                    {
                        continue;
                    }
                    if (uiElement.JSONFile == "ui_gamecenter")
                    {
                        //GameCenter no longer required
                        continue;
                    }
                    if (uiElement.JSONFile == "drawinglesson")
                    {
                        component = new DrawingLessonComponent(base.Game) { Element = uiElement, Level = Level, Moves = uiElement.Moves };
                        UIElements.Add(component);
                    }
                    else if (uiElement.JSONFile == "contestentry" && (StickmanGame.ContestActive && StickmanGame.HideSharing == false))
                    {
                        component = new ContestEntryComponent(base.Game) { Element = uiElement, Level = Level, Moves = uiElement.Moves };
                        UIElements.Add(component);
                    }
                    else if (uiElement.JSONFile == "title_bottombar")
                    {
                        component = new TitleBottomBarComponent(base.Game) { Element = uiElement, Level = Level, Moves = uiElement.Moves };
                        UIElements.Add(component);
                    }
                    else if (uiElement.Type == "diamonds")
                    {
                        component = new DiamondCounterComponent(base.Game) { Element = uiElement, Level = Level, Moves = uiElement.Moves };
                        PurchaseElements.Add(component);
                    }
                    else if (uiElement.Type == "rewardmenu")
                    {
                        component = new RewardMenuComponent(base.Game) { Element = uiElement, Level = Level, Moves = uiElement.Moves };
                        UIElements.Add(component);
                    }
                    else
                    {
                        // Entries not matched by JSONFile or Type are picked by Name; "gamescreen"
                        // and the default branch are built without Moves.
                        switch (uiElement.Name)
                        {
                            case "powerupscreen":
                                component = new PowerUpMenuComponent(base.Game) { Element = uiElement, Level = Level, Moves = uiElement.Moves };
                                PurchaseElements.Add(component);
                                break;
                            case "buyscreen":
                            case "purchasestore":
                                component = new PurchaseMenuComponent(base.Game) { Element = uiElement, Level = Level, Moves = uiElement.Moves };
                                PurchaseElements.Add(component);
                                break;
							case "gamescreen":
								component = new GameScreenComponent(base.Game) { Element = uiElement, Level = Level };
								UIElements.Add(component);
								break;
                            default:
                                component = new ElementComponent(base.Game) { Element = uiElement, Level = Level };
                                UIElements.Add(component);
                                break;
                        }
                    }

                    // A component left null by every branch is skipped, so no entry is initialized
                    // twice or initialized while null.
                    if (component != null)
                    {
                        component.Initialize();
                    }
                }
            }

            // World elements go to Elements or MovableElements, and all of them also go to
            // Components for depth-sorted drawing.
            foreach (var e in Level.Elements)
            {
                if (SkipElements.Contains(e.JSONFile))
                {
                    continue;
                }
                if (e.IsProjectile)
                {
                    // Each projectile entry is expanded into a pool of 25 separate copies. A level
                    // with 2 projectile entries therefore adds 50 components to MovableElements,
                    // ProjectileElements and Components.
                    for (var i = 0; i < 25; i++)
                    {
                        var projectile = new DrawAStickman.Core.Json.Element();
                        // CopyTo into a new Element gives each pooled projectile its own element
                        // data, so moving one copy does not move the others; all copies share the
                        // entry's Moves flag.
                        e.CopyTo(projectile);
                        var component = new ProjectileElement(base.Game) { Element = projectile, Level = Level, Moves = e.Moves };
                        MovableElements.Add(component);
                        ProjectileElements.Add(component);
                        Components.Add(component);
                        component.Initialize();
                    }
                }
                else if (e.JSONFile == "drawinglesson")
                {
                    var component = new DrawingLessonComponent(base.Game) { Element = e, Level = Level, Moves = e.Moves };
                    Elements.Add(component);
                    Components.Add(component);
                    component.Initialize();
                }
                else if (e.JSONFile == "contestentry" && (StickmanGame.ContestActive && StickmanGame.HideSharing == false))
                {
                    var component = new ContestEntryComponent(base.Game) { Element = e, Level = Level, Moves = e.Moves };
                    Elements.Add(component);
                    Components.Add(component);
                    component.Initialize();
                }
                else if (e.Type == "rewardmenu")
                {
                    var component = new RewardMenuComponent(base.Game) { Element = e, Level = Level, Moves = e.Moves };
                    Elements.Add(component);
                    Components.Add(component);
                    component.Initialize();
                }
                else if (e.Type == "purchasecolor")
                {
                    // Color purchase elements are created only while the player does not yet own
                    // all colors.
                    if (!GameDataManager.GameData.AllColors)
                    {
                        var component = new ElementComponent(base.Game) { Element = e, Level = Level, Moves = e.Moves };
                        Elements.Add(component);
                        Components.Add(component);
                        component.Initialize();
                    }
                }
                else
                {
                    var component = new WorldElementComponent(base.Game) { Element = e, Level = Level, Moves = e.Moves };
                    // Moves is read from the component after construction, and it decides whether
                    // the collision manager treats the element as movable or as static.
                    if (component.Moves)
                    {
                        MovableElements.Add(component);
                    }
                    else
                    {
                        Elements.Add(component);
                    }
                    Components.Add(component);
                    component.Initialize();
                }
				// Runs for every element not skipped above, including projectile entries and color
				// elements that created no component. A projectile entry counts once here, not 25
				// times.
				switch(e.JSONFile)
				{
					case "cloud_flowers":
						this.GameDataManager.FlowersOnCurrentLevel++;
					break;
					case "cannon_armakillo":
					case "cannon_armidillo":
						this.GameDataManager.ArmakillosOnCurrentLevel++;
					break;
					case "dragon_tinyblue":
					case "dragon_tinyred":
					// A tiny dragon counts as an egg only when it starts in the "default" state.
					if(e.StartState == "default")
					{
						this.GameDataManager.DragonEggsOnCurrentLevel++;
					}
					break;
					case "boss_barrel":
					case "boss_box1":
					case "boss_box2":
						this.GameDataManager.ContainersOnCurrentLevel++;
					break;
					case "lv_torch":
					case "troll_torch":
						this.GameDataManager.TorchesOnCurrentLevel++;
					break;
					case "spooky_zombie":
						this.GameDataManager.ZombiesOnCurrentLevel++;
						// Zombies already dazed at the start are counted separately, so
						// OnShowPathMessage can subtract them for the AntiHypnotist check.
						if(e.StartState == "idleright" || e.StartState == "idleleft")
						{
							this.GameDataManager.ZombiesDazedOnLevelStart++;
						}
					break;
					case "spooky_pumpkin":
						this.GameDataManager.PumpkinsOnCurrentLevel++;
					break;
				}
            }
        }

        /// <summary>
        /// Updates child groups in a fixed order under several gates: the store spinner, the modal
        /// contest, pause, open store screens, the drawing store and the hint menu. It then applies
        /// queued drawing deletions and runs collisions.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // The first frame returns before anything updates, queued deletions and collisions
            // included.
            if (_firstUpdate && GameDataManager.CurrentLevel != "titlescreen")
            {
                _firstUpdate = false;
                return;
            }

            if (!GameDataManager.Spinning)
            {
                // While the contest overlay is visible, the return also skips the deletion queue
                // and collisions, so queued drawings wait until the overlay closes.
                if (_contest != null && _contest.Enabled)
                {
                    _contest.Update(gameTime);
                    if (_contest.Visible)
                    {
                        return;
                    }
                }
                if (!Paused)
                {
                    for (var i = 0; i < Sprites.Count; i++)
                    {
                        Sprites[i].Update(gameTime);
                    }
                }
                // Purchase elements update even while paused, so stores work on a paused level.
                for (var i = 0; i < PurchaseElements.Count; i++)
                {
                    PurchaseElements[i].Update(gameTime);
                }
                // While any store screen is visible, everything below this test waits, including
                // world elements and drawings.
                if (!GameDataManager.BuyScreenVisible && !GameDataManager.PowerUpStoreVisible && !GameDataManager.DiamondStoreVisible)
                {
                    if (_drawingStore == null || !_drawingStore.InUse)
                    {
                        for (var i = 0; i < UIElements.Count; i++)
                        {
                            UIElements[i].Update(gameTime);
                        }
                    }
                    if (_hintMenu != null && _hintMenu.Enabled)
                    {
                        _hintMenu.Update(gameTime);
                    }
                    if (_drawingStore != null && _drawingStore.Enabled)
                    {
                        _drawingStore.Update(gameTime);
                    }
                    if (_ui_alert != null)
                    {
                        _ui_alert.Update(gameTime);
                    }
                    if (!Paused)
                    {
                        // An open hint menu freezes world elements and drawings while the UI still
                        // updates.
                        if (_hintMenu == null || !_hintMenu.InUse)
                        {
                            for (var i = 0; i < Elements.Count; i++)
                            {
                                Elements[i].Update(gameTime);
                            }
                            for (var i = 0; i < MovableElements.Count; i++)
                            {
                                MovableElements[i].Update(gameTime);
                            }
                            // OrderBy is stable, so drawings with equal UpdateOrder update in list
                            // order; run-time drawings at -1 update first.
                            foreach (var drawing in Drawings.OrderBy(d => d.UpdateOrder))
                            {
                                drawing.Update(gameTime);
                            }
                        }
                    }
                }
            }
			// Deletions run even while spinning or paused, so a drawing is disposed in the same
			// frame it leaves both lists.
			foreach (var drawing in _drawingsToRemove)
			{
				Drawings.Remove(drawing);
                Components.Remove(drawing);
                drawing.Dispose();
			}
			_drawingsToRemove.Clear();
            // Collisions run after the deletions, so the collision manager never tests a drawing
            // removed this frame.
            if (!Paused)
            {
                _collisionManager.Update(gameTime);
            }
        }

        /// <summary>
        /// Draws in layers: the screen is cleared to a fixed color, then sprites, then world
        /// components by depth, then UI, purchase elements and overlays, with the contest overlay
        /// last and on top.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            GraphicsDevice.Clear(new Color(213, 203, 181));
            // Sprites are kept out of Components, so they always draw beneath every world
            // component whatever its DepthPoint.
            foreach (var sprite in Sprites)
            {
                sprite.Draw(gameTime);
            }
            // Sorted again each frame by DepthPoint, ascending; a component with a higher
            // DepthPoint is drawn later and so appears over lower ones.
            foreach (var component in Components.OrderBy(c => c.DepthPoint))
            {
                component.Draw(gameTime);
            }

            //Reset SpriteBatch for UI elements
            ((StickmanGame)Game).ResetSpriteBatchUI();

            // These draw after the UI reset, so their sprite batch state differs from the world
            // layer above.
            foreach (var element in UIElements)
            {
                element.Draw(gameTime);
            }
            foreach (var element in PurchaseElements)
            {
                element.Draw(gameTime);
            }
            if (_hintMenu != null && _hintMenu.Enabled)
            {
                _hintMenu.Draw(gameTime);
            }
            if (_drawingStore != null && _drawingStore.Enabled)
            {
                _drawingStore.Draw(gameTime);
            }
            if (_ui_alert != null && _ui_alert.Enabled)
            {
                _ui_alert.Draw(gameTime);
            }
            if (_contest != null && _contest.Enabled && _contest.Visible)
            {
                _contest.Draw(gameTime);
            }
        }

        /// <summary>
        /// A second pass that draws only the sprites, world components and UI elements whose
        /// PostSpotLight flag is set, in the same layer order as Draw; purchase elements and the
        /// overlays are not drawn in this pass.
        /// </summary>
        public void DrawPostSpotLight(GameTime gameTime)
        {
            foreach (var sprite in Sprites.Where(s => s.PostSpotLight))
            {
                sprite.DrawPostSpotLight(gameTime);
            }
            foreach (var component in Components
                .Where(c => c.PostSpotLight)
                .OrderBy(c => c.DepthPoint))
            {
                component.DrawPostSpotLight(gameTime);
            }

            //Reset SpriteBatch for UI elements
            ((StickmanGame)Game).ResetSpriteBatchUI();

            foreach (var element in UIElements.Where(c => c.PostSpotLight))
            {
                element.DrawPostSpotLight(gameTime);
            }
        }

        /// <summary>
        /// Returns the level to its starting state: every drawing is disposed and dropped, then
        /// sprites, remaining components, UI and purchase elements are reset.
        /// </summary>
        public void Reset()
        {
            // ToArray copies the list first, because removing from Drawings while enumerating it
            // directly would throw.
            foreach(var drawing in Drawings.ToArray())
            {
                Drawings.Remove(drawing);
                Components.Remove(drawing);
                drawing.Dispose();
            }

            foreach(var sprite in Sprites)
            {
                sprite.Reset();
            }
            // Drawings are already gone from Components here, so only the level elements are reset
            // by this loop.
            foreach(var component in Components)
            {
                component.Reset();
            }
            foreach(var element in UIElements)
            {
                element.Reset();
            }
            foreach(var element in PurchaseElements)
            {
                element.Reset();
            }
        }

        /// <summary>
        /// Publishes on the topic named by type, with a GlobalEvent carrying that same type and the
        /// given name; OnStateMessage uses it for the armor events.
        /// </summary>
        protected void PublishGlobalEvent(string type, string name)
        {
            _messenger.Publish(type, new GlobalMessage(this, new GlobalEvent { Type = type, Name = name }));
        }

        /// <summary>
        /// Unsubscribes from every topic subscribed in the constructor, disposes all child
        /// components and lists, releases the stickman from the collision manager and unloads the
        /// level's sounds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            _messenger.Unsubscribe<GlobalMessage>("drawing",    OnDrawingMessage);
            _messenger.Unsubscribe<GlobalMessage>("state",      OnStateMessage);
            _messenger.Unsubscribe<GlobalMessage>("cloudstart", OnCloudStartMessage);
            _messenger.Unsubscribe<GlobalMessage>("camera",     OnCameraMessage);
            _messenger.Unsubscribe<GlobalMessage>("levelpause", OnLevelPauseMessage);
            _messenger.Unsubscribe<GlobalMessage>("showpath",   OnShowPathMessage);
            _messenger.Unsubscribe<DeleteDrawingMessage>(string.Empty, OnDeleteDrawingMessage);

            // Overlays are set to null after disposal, so a later Update or Draw sees them as
            // absent and skips them.
            if (_hintMenu != null)
            {
                _hintMenu.Dispose();
                _hintMenu = null;
            }
            if (_ui_alert != null)
            {
                _ui_alert.Dispose();
                _ui_alert = null;
            }
            if (_drawingStore != null)
            {
                _drawingStore.Dispose();
                _drawingStore = null;
            }

            // Lists are disposed one group at a time and cleared after each loop. Indexed loops
            // are used because Dispose is not expected to change the list being walked.
            for (var i = 0; i < Sprites.Count; i++)
            {
                Sprites[i].Dispose();
            }
            Sprites.Clear();
            for (var i = 0; i < PurchaseElements.Count; i++)
            {
                PurchaseElements[i].Dispose();
            }
            PurchaseElements.Clear();
            for (var i = 0; i < UIElements.Count; i++)
            {
                UIElements[i].Dispose();
            }
            UIElements.Clear();
            for (var i = 0; i < Elements.Count; i++)
            {
                Elements[i].Dispose();
            }
            Elements.Clear();
            for (var i = 0; i < MovableElements.Count; i++)
            {
                MovableElements[i].Dispose();
            }
            MovableElements.Clear();
            for (var i = 0; i < ProjectileElements.Count; i++)
            {
                ProjectileElements[i].Dispose();
            }
            ProjectileElements.Clear();
            for (var i = 0; i < Drawings.Count; i++)
            {
                Drawings[i].Dispose();
            }
            Drawings.Clear();
            // The collision manager's stickman is cleared here, because it holds the same player
            // reference and would otherwise keep a disposed component.
            if (Stickman != null)
            {
                Stickman.Dispose();
                _collisionManager.Stickman = null;
            }
            Stickman = null;
            // Only cleared, not disposed, since its members were disposed through the typed lists
            // above.
            Components.Clear();
            if (Level != null)
            {
                // Each sound listed by the level is unloaded through the content loader before the
                // level reference is dropped.
                foreach (var sound in Level.SoundsToLoad)
                {
                    _content.UnloadSound(sound);
                }
                Level = null;
            }
        }
    }
}
