/*
 * Binds one element's state description to a live ElementComponent and owns the child components
 * that state produces: triggers, item click bounds, events and sprites. LoadContent copies
 * position, weight, collision flags and loop settings into the element and its component, points a
 * private FrameCounter at them, and builds and initializes one child per trigger, click bound and
 * event. Update ticks the counter and then each child list in turn, Draw draws the Sprites list,
 * and DrawPostSpotLight draws only the sprites flagged PostSpotLight. Reset restores the starting
 * values without rebuilding children, and Dispose tears every child down. Element, State and
 * ElementComponent must all be set before LoadContent runs, or nothing is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
    public class ElementStateComponent : DrawableGameComponent
    {
        /// <summary>
        /// Animates ElementComponent from the state's per-frame tables; it is configured once in
        /// LoadContent and rewound by Reset.
        /// </summary>
        private readonly FrameCounter _counter;
        private readonly ILanguageService _languageService;
        public GameDataManager GameDataManager;
        /// <summary>
        /// Pencil type pushed into every "penciltext" sprite each time Reset runs.
        /// </summary>
        public string CurrentPencil;
        public Element Element;
        public ElementState State;
        public Level Level;
        public ElementComponent ElementComponent;
        public List<EventComponent> Events;
        public List<TriggerComponent> Triggers;
        public List<ItemClickBoundsComponent> ItemClickBounds;

        /// <summary>
        /// Not filled by LoadContent here; whatever is added is updated, drawn, reset and disposed
        /// in list order by this component.
        /// </summary>
        public List<SpriteComponent> Sprites;

        public ElementStateComponent(Game game) : base(game)
        {
            _counter = new FrameCounter(game);
            _languageService = game.Services.GetService<ILanguageService>();

            Events = new List<EventComponent>();
            Triggers = new List<TriggerComponent>();
            ItemClickBounds = new List<ItemClickBoundsComponent>();
            Sprites = new List<SpriteComponent>();
            GameDataManager = game.Services.GetService<GameDataManager>();
        }

        /// <summary>
        /// Flips Enabled on this component and on each trigger together; events, click bounds and
        /// sprites keep their own Enabled flags.
        /// </summary>
        public void Enable()
        {
            Enabled = true;
            foreach (var trigger in Triggers)
            {
                trigger.Enabled = true;
            }
        }

        public void Disable()
        {
            Enabled = false;
            foreach (var trigger in Triggers)
            {
                trigger.Enabled = false;
            }
        }

        /// <summary>
        /// Children are created and initialized here by hand rather than added to Game.Components,
        /// so this component's Update and Draw are what drive them.
        /// </summary>
        protected override void LoadContent()
        {
            base.LoadContent();
            if (Element != null && State != null && ElementComponent != null)
            {
                // Emptying the bounds makes the counter's collision-count check fail on the next
                // frame change, so it rebuilds one bound per collision layer in State.
                ElementComponent.CollisionBounds.Clear();
                // Missing X, Y or Weight fall back to 0.
                ElementComponent.X = Element.X ?? 0;
                ElementComponent.Y = Element.Y ?? 0;
                ElementComponent.Weight = State.Weight ?? 0;
                ElementComponent.IgnoreLevelBounds = State.IgnoreLevelBounds;
                ElementComponent.IgnoreAllCollision = State.IgnoreAllCollision;
                
                // Loop settings go onto Element because FrameCounter reads its loop rules from
                // Element, not from State.
                Element.LoopIndex = State.LoopIndex;
                Element.LoopTo = State.LoopTo;
                Element.LoopCount = State.LoopCount;
                Element.ProjectileOffsetX = State.ProjectileOffsetX;
                Element.ProjectileOffsetY = State.ProjectileOffsetY;

                _counter.Element = Element;
                _counter.Target = ElementComponent;
                _counter.DepthPoints = State.DepthPoints;
                _counter.Translations = State.Translations;
                _counter.CameraStates = State.CameraStates;
                _counter.CollisionFrames = State.CollisionBounds;
                _counter.GlobalEvents = State.GlobalEvents;
                _counter.Sounds = State.Sounds;
                _counter.MaxFrame = State.MaxFrame;
                // Zero restarts the loop count, so a LoopCount of 3 again allows three jumps back.
                _counter.CurrentIteration = 0;

                // Sprites reach CreateSprites in ascending ZIndex; OrderBy is stable, so equal
                // ZIndex values keep their State order.
                foreach (var sprite in State.Sprites.OrderBy(s => s.ZIndex))
                {
                    // Language filters: EnglishOnly needs EN, ChineseOnly needs Chinese,
                    // ForeignOnly needs anything but EN. With culture Chinese, a ForeignOnly
                    // sprite is created and an EnglishOnly one skipped; a sprite flagged both
                    // EnglishOnly and ForeignOnly is never created.
                    if (sprite.EnglishOnly && _languageService.Culture != Culture.EN)
                    {
                        continue;
                    }
                    if (sprite.ChineseOnly && _languageService.Culture != Culture.Chinese)
                    {
                        continue;
                    }
                    if (sprite.ForeignOnly && _languageService.Culture == Culture.EN)
                    {
                        continue;
                    }
                    ElementComponent.CreateSprites(sprite);
                }
                // Element and the definition are set before Initialize because each child reads
                // them while loading its content.
                foreach (var trigger in State.Triggers)
                {
                    var t = new TriggerComponent(Game) { Element = Element, Trigger = trigger };
                    Triggers.Add(t);
                    t.Initialize();
                }
                foreach (var clickBounds in State.ItemClickBounds)
                {
                    var t = new ItemClickBoundsComponent(Game) { ElementComponent = ElementComponent, Element = Element, ItemClickBounds = clickBounds };
                    ItemClickBounds.Add(t);
                    t.Initialize();
                }
                foreach (var evt in State.Events)
                {
                    var e = new EventComponent(Game) { Element = Element, Event = evt };
                    Events.Add(e);
                    e.Initialize();
                }
            }
        }

        /// <summary>
        /// Repeats LoadContent's value copy but keeps the existing children, rewinding them in
        /// place instead of rebuilding them.
        /// </summary>
        public void Reset()
        {
            if (Element != null && State != null && ElementComponent != null)
            {
                ElementComponent.CollisionBounds.Clear();
                ElementComponent.X = Element.X ?? 0;
                ElementComponent.Y = Element.Y ?? 0;
                ElementComponent.Weight = State.Weight ?? 0;
                ElementComponent.IgnoreLevelBounds = State.IgnoreLevelBounds;
                ElementComponent.IgnoreAllCollision = State.IgnoreAllCollision;
                
                Element.LoopIndex = State.LoopIndex;
                Element.LoopTo = State.LoopTo;
                Element.LoopCount = State.LoopCount;
                Element.ProjectileOffsetX = State.ProjectileOffsetX;
                Element.ProjectileOffsetY = State.ProjectileOffsetY;
            }

            // The counter is rewound after the values are restored, so frame-driven changes start
            // again from the state's starting position.
            _counter.Reset();
            for (int i = 0; i < Triggers.Count; i++)
            {
                Triggers[i].Reset();
            }
            for (int i = 0; i < Events.Count; i++)
            {
                Events[i].Reset();
            }
            for (int i = 0; i < Sprites.Count; i++)
            {
                // A sprite of type "penciltext" is cast to PencilTextComponent; any other class
                // with that type string would give null and throw on the next line.
                if (Sprites[i].Sprite.Type == "penciltext")
                {
                    var pencilText = Sprites[i] as PencilTextComponent;
                    pencilText.PencilType = CurrentPencil;
                    Sprites[i] = pencilText;
                }
                Sprites[i].Reset();
            }
        }

        /// <summary>
        /// The counter runs first, so triggers, click bounds and events see this tick's
        /// frame-driven position and collision bounds.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            _counter.Update(gameTime);
            for (int i = 0; i < Triggers.Count; i++)
            {
                Triggers[i].Update(gameTime);
            }
            for (int i = 0; i < ItemClickBounds.Count; i++)
            {
                ItemClickBounds[i].Update(gameTime);
            }
            for (int i = 0; i < Events.Count; i++)
            {
                Events[i].Update(gameTime);
            }
            for (int i = 0; i < Sprites.Count; i++)
            {
                Sprites[i].Update(gameTime);
            }
        }

        /// <summary>
        /// Sprites draw in list order, so a later sprite is painted over an earlier one.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            for (int i = 0; i < Sprites.Count; i++)
            {
                Sprites[i].Draw(gameTime);
            }
        }

        /// <summary>
        /// Draws the PostSpotLight subset again; when both Draw and this are called in one frame,
        /// those sprites are drawn twice, the second time after whatever is drawn in between.
        /// </summary>
        public void DrawPostSpotLight(GameTime gameTime)
        {
            foreach (var sprite in Sprites.Where(s => s.PostSpotLight))
            {
                sprite.Draw(gameTime);
            }
        }

        /// <summary>
        /// Forwards to each sprite in list order.
        /// </summary>
        public void CalculateRenderGeometry()
        {
            for (int i = 0; i < Sprites.Count; i++)
            {
                Sprites[i].CalculateRenderGeometry();
            }
        }

        /// <summary>
        /// Each child list is disposed and then cleared, so no list keeps references to disposed
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            for (int i = 0; i < Triggers.Count; i++)
            {
                Triggers[i].Dispose();
            }
            Triggers.Clear();
            for (int i = 0; i < Events.Count; i++)
            {
                Events[i].Dispose();
            }
            Events.Clear();
            for (int i = 0; i < Sprites.Count; i++)
            {
                Sprites[i].Dispose();
            }
            Sprites.Clear();
            for (int i = 0; i < ItemClickBounds.Count; i++)
            {
                ItemClickBounds[i].Dispose();
            }
            ItemClickBounds.Clear();
        }
    }
}
