/*
 * Drives a timed event region over an element: a private FrameCounter targets this component and,
 * on every frame change, applies the Event's frame table to its position, size and Active flag.
 * Whenever Active is true after a change, the counter calls FireEvent, which hands the event and
 * the scaled Bounds to the shared EventHelper.
 */
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
    public class EventComponent : BaseGameComponent
    {
        private readonly FrameCounter _counter;
        private readonly EventHelper _eventHelper;
        public Event Event;

        /// <summary>
        /// Maps local coordinates into level space by the element's scale and position; a missing
        /// scale counts as 0 and collapses the rectangle. Example: X 10, ScaleX 2, Element.X 100
        /// gives a left edge of 120.
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                if (Element != null)
                {
                    return new Rectangle
                    {
                        X = (int)(X * (Element.ScaleX ?? 0) + (Element.X ?? 0)),
                        Y = (int)(Y * (Element.ScaleY ?? 0) + (Element.Y ?? 0)),
                        Width = (int)(Width * (Element.ScaleX ?? 0)),
                        Height = (int)(Height * (Element.ScaleY ?? 0))
                    };
                }
                return base.Bounds;
            }
        }

        public EventComponent(Game game) : base(game)
        {
            _counter = new FrameCounter(game) { Target = this };
            _eventHelper = game.Services.GetService<EventHelper>();
        }

        protected override void LoadContent()
        {
            base.LoadContent();
            // With no Event the counter gets no frame table, so frame changes alter nothing here.
            if (Event != null)
            {
                _counter.Element = Element;
                _counter.Frames = Event.Frames;
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            _counter.Update(gameTime);
        }

        public void FireEvent()
        {
            _eventHelper.Fire(this, Event, Bounds);
        }

        public override void Reset()
        {
            _counter.Reset();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _counter.Dispose();
            _eventHelper.Dispose();
        }
    }
}
