/*
 * Turns a finished drawing into a cloud whose behavior depends on how densely it was drawn: dense
 * strokes make a dark cloud with lightning, sparser ones a white cloud that rains. OnComplete
 * loads the rain and lightning elements and picks the state. Each Update recomputes the
 * _canLightning and _canRain flags that UpdateEvents and Draw then read, so those two follow
 * Update within a frame. UpdateEvents reports electric, thunder or water events over the areas the
 * effects cover. SplitDrawing breaks the strokes into separate clouds and publishes each extra one
 * through Messenger.
 */
#region Using Statements
using System;
using System.Linq;
using DrawAStickman.Core;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;
using System.Xml.Linq;
using Microsoft.Xna.Framework.Content;
#endregion

namespace DrawAStickman.Core
{
    public class CloudDrawingComponent : DrawingComponent
    {
        #region Constants
        /// <summary>
        /// State names compared with CurrentState.Name to choose lightning or rain.
        /// </summary>
        public const string DarkCloud = "darkcloud";
        public const string LightCloud = "lightcloud";
        #endregion

        #region Fields
        /// <summary>
        /// Taken from the game's services in the constructor; OnComplete uses it to build the rain
        /// and lightning elements.
        /// </summary>
        private readonly Json.ILoader _loader;
        private ElementComponent _rain;
        private ElementComponent _lightning;
        /// <summary>
        /// Per-frame flags set in Update and read by UpdateEvents and Draw.
        /// </summary>
        private bool _canLightning;
        private bool _canRain;
        #endregion

        #region Properties
        /// <summary>
        /// Get the bounds of the rain
        /// </summary>
        public Rectangle RainBounds { get { return new Rectangle((int)X, (int)(Y + Height), CommonBounds.Width, (int)(200 * Screen.Scale)); } }
        /// <summary>
        /// Get the bounds of the thunder
        /// </summary>
        public Rectangle ThunderBounds { get { var offset = (int)(20 * Screen.Scale); var rect = Bounds; rect.Inflate(offset, offset); return rect; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new component
        /// </summary>
        /// <param name="game"></param>
        public CloudDrawingComponent(Game game) : base(game)
        {
            _loader = game.Services.GetService<ILoader>();
        }
        #endregion

        /// <summary>
        /// Load the content
        /// </summary>
        protected override void LoadContent()
        {
            base.LoadContent();
        }

        /// <summary>
        /// Invoked when the drawing is completed
        /// </summary>
        protected override void OnComplete()
        {
            base.OnComplete();
            // The effects are built only once the drawing completes; until then _rain and
            // _lightning are null and Update skips them.
            _rain = new ElementComponent(Game) { Moves = false, Element = _loader.LoadElement("rain") };
            _rain.Element.ScaleX = 1;
            _rain.Element.ScaleY = 1;
            _rain.Initialize();
            _lightning = new ElementComponent(Game) { Moves = false, Element = _loader.LoadElement("lightning") };
            _lightning.Element.ScaleX = 1;
            _lightning.Element.ScaleY = 1;
            _lightning.Initialize();
            LineDensity = DrawingUtility.LineDensity(Nodes);
            // LineDensity is nullable, and a null value makes the comparison false, so an unknown
            // density falls into the light-cloud branch; only a density above 1.5 turns the cloud
            // dark.
            if (LineDensity > 1.5f && LineDensity.HasValue)
            {
                DefaultColor = Color.DarkGray;
                SetState(DarkCloud);
                GameDataManager.EarnAchievement(GameDataManager.Achievements.StormyNights);
            }
            else
            {
                DefaultColor = Color.White;
                SetState(LightCloud);
                GameDataManager.RaincloudsDrawnOnCurrentLevel++;
                PlaySound("rain");
            }
        }

        /// <summary>
        /// Update from the game loop
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Both flags are cleared first, so a state change or a missing effect leaves no effect
            // firing events or drawing from an earlier frame.
            _canLightning = false;
            _canRain = false;
            if (CurrentState != null && _lightning != null && _rain != null)
            {
                if (CurrentState.Name == DarkCloud)
                {
                    _canLightning = true;
                    _lightning.Update(gameTime);
                    // Lightning is centered horizontally under the cloud and hangs from its bottom
                    // edge.
                    _lightning.X = X + (Width * 0.5f) - (_lightning.Width * 0.5f);
                    _lightning.Y = Y + Height;
                }
                else if (CurrentState.Name == LightCloud)
                {
                    // Rain needs a cloud at least 60% as wide as one rain sprite; with a 100-wide
                    // sprite, a 59-wide cloud stays dry.
                    if (Width >= _rain.Width * 0.6f)
                    {
                        _canRain = true;
                        _rain.Update(gameTime);
                    }
                }
            }
        }

        /// <summary>
        /// Update Events from the drawing
        /// </summary>
        /// <param name="gameTime"></param>
        public override void UpdateEvents(GameTime gameTime)
        {
            base.UpdateEvents(gameTime);
            if (CurrentState != null)
            {
                if (_canLightning)
                {
                    // A dark cloud reports two areas: electric over the lightning sprite, and
                    // thunder over the cloud grown by 20 * Screen.Scale on each side.
                    _eventHelper.Fire(this, new Event() { Type = TypeElectric }, _lightning.Bounds);
                    _eventHelper.Fire(this, new Event() { Type = TypeThunder }, ThunderBounds);
                }
                else if (_canRain)
                {
                    // Rain reports water over a strip under the cloud that is 200 * Screen.Scale
                    // tall.
                    _eventHelper.Fire(this, new Event() { Type = TypeWater }, RainBounds);
                }
            }
        }

        /// <summary>
        /// Draw the component
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            if (CurrentState != null)
            {
                if (_canLightning)
                {
                    _lightning.Draw(gameTime);
                }
                else if (_canRain)
                {
                    _rain.X = X;
                    _rain.Y = Y + Height;
                    // Guards the division below; the loop tiles rain sprites side by side from the
                    // cloud's left edge.
                    if (_rain.Width != 0)
                    {
                        // The division is in floating point, so a partial tile counts: a width of
                        // 250 with 100-wide rain draws tiles at offsets 0, 100 and 200, the last
                        // reaching past the cloud, while a width of 200 draws two.
                        for (var i = 0; i < Width / _rain.Width; i++)
                        {
                            _rain.X = X + (i * _rain.Width);
                            // Geometry is recomputed after every change to X so each draw uses
                            // that tile's own position.
                            _rain.CalculateRenderGeometry();
                            _rain.Draw(gameTime);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Split the Drawing
        /// </summary>
        public override void SplitDrawing()
        {
            // SplitNodes groups the nodes using 4 * Screen.Scale; the first group stays with this
            // component and each other group becomes a new cloud.
            var splitNodes = DrawingUtility.SplitNodes(Nodes, (int)(4 * Screen.Scale));
            Nodes = splitNodes[0];
            WasSplit = true;
            for (var i = 1; i < splitNodes.Count; i++)
            {
                var newDwaing = new CloudDrawingComponent(Game);
                newDwaing.Drawing = Drawing;
                newDwaing.Nodes = splitNodes[i];
                // Empty groups are skipped; non-empty ones get the state named Default, are
                // completed, and are published on the drawing channel with an addnewdrawing event.
                if (newDwaing.Nodes.Count > 0)
                {
                    newDwaing.SetState(newDwaing.Drawing.States.FirstOrDefault(s => s.Name == Default));
                    newDwaing.WasSplit = true;
                    newDwaing.Complete();
                    Messenger.Publish<GlobalMessage>("drawing", new GlobalMessage(newDwaing, new Json.GlobalEvent() { Name = "addnewdrawing", Type = "drawing" }));
                }
            }
        }

        /// <summary>
        /// Dispose of the object
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The effects are disposed before the base class and set to null, so the null check in
            // Update skips them afterwards.
            if (_rain != null)
            {
                _rain.Dispose();
                _rain = null;
            }
            if (_lightning != null)
            {
                _lightning.Dispose();
                _lightning = null;
            }
            base.Dispose(disposing);
        }     
    }
}
