/*
 * Represents a clickable region of an element, with its type, state and left and right
 * destinations taken from ItemClickBound data. Bounds and destinations are scaled by the element's
 * scale, and Bounds is also offset by the element's position. A FrameCounter aimed at this
 * component gets its element and frames in Initialize, is advanced in Update and is cleared in
 * Reset.
 */
using Microsoft.Xna.Framework;

using System;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
    /// <summary>
    ///   ItemClickBoundsComponent represents a part of an object that the user has the ability to interact with.
    /// </summary>
    public class ItemClickBoundsComponent : BaseGameComponent
    {
        public ElementComponent ElementComponent;

        public ItemClickBound ItemClickBounds;

        private readonly FrameCounter _counter;

        public ItemClickBoundsComponent (Game game) : base (game)
		{
			// The counter targets this component and is created once, so Reset reuses it.
			_counter = new FrameCounter (game) {Target = this};
		}

        public override Rectangle Bounds
        {
            get
            {
                // Worked example: X 10, ScaleX 2 and Element.X 100 give 120; a missing scale
                // counts as 0 and collapses the size to 0.
                if (Element != null)
                {
					if (Element != null)
						return new Rectangle {
							X = (int)(X * Element.ScaleX.GetValueOrDefault () + Element.X.GetValueOrDefault ()),
							Y = (int)(Y * Element.ScaleY.GetValueOrDefault () + Element.Y.GetValueOrDefault ()),
							Width = (int)(Width * Element.ScaleX.GetValueOrDefault ()),
							Height = (int)(Height * Element.ScaleY.GetValueOrDefault ())
						};
					else
						return base.Bounds;
                }
                return base.Bounds;
            }
        }

        public string Type
        {
            get { return ItemClickBounds.Type; }
        }

        public string State
        {
            get { return ItemClickBounds.State; }
        }

        public Vector2 DestinationRight
        {
            // These destinations are scaled but not offset by the element's position.
            get { return new Vector2(ItemClickBounds.DestinationRightX*Element.ScaleX.GetValueOrDefault(),ItemClickBounds.DestinationRightY*Element.ScaleY.GetValueOrDefault()); }
        }

        public Vector2 DestinationLeft
        {
            get { return new Vector2(ItemClickBounds.DestinationLeftX*Element.ScaleX.GetValueOrDefault(),ItemClickBounds.DestinationLeftY*Element.ScaleY.GetValueOrDefault()); }
        }

        public override void Initialize ()
        {
            base.Initialize ();
            // Element and ItemClickBounds must be set before Initialize, because the counter
            // copies them here.
            _counter.Element = Element;
            _counter.Frames = ItemClickBounds.Frames;
        }

        public override void Update (GameTime gameTime)
        {
            base.Update (gameTime);
            _counter.Update (gameTime);
        }

        /// <summary>
        /// Reset this instance.
        /// </summary>
        public override void Reset()
        {
            
            _counter.Reset();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
