#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
#endregion

namespace DrawAStickman.Core
{
    /// <summary>
    /// Collision bounds for an entity, this is used to define the area in which the entity can collide with other entities
    /// </summary>
    public class CollisionBound
    {
        /// <summary>
        /// Only the four-argument constructor sets this; the parameterless one leaves it false.
        /// </summary>
        public bool Active;

        /// <summary>
        /// The element that this col bound is attached to
        /// </summary>
        public Json.Element Element;
        /// <summary>
        /// Stored values are unscaled; the getters apply the element's scale.
        /// </summary>
        private float _x;
        public float _y;
        
        private float _width;
        
        private float _height;

        #region Collision Check Variables
        /// <summary>
        /// Collision X delta
        /// </summary>
        public float XDelta;

        /// <summary>
        /// Collision X delta absolute
        /// </summary>
        public float XDeltaAbs;

        /// <summary>
        /// X position of the horizontal collision check
        /// </summary>
        public float HorizontalColX;

        /// <summary>
        /// Y position of the horizontal collision check
        /// </summary>
        public float HorizontalColY;

        /// <summary>
        /// A rectangle area of the horizontal collision check position
        /// </summary>
        public RectangleF XHull;

        /// <summary>
        /// Collision Y Delta
        /// </summary>
        public float YDelta;

        /// <summary>
        /// Collision Y Delta absolute
        /// </summary>
        public float YDeltaAbs;

        /// <summary>
        /// X position of the verical collision check
        /// </summary>
        public float VerticalColX;

        /// <summary>
        /// Y position of the verical collision check
        /// </summary>
        public float VerticalColY;

        /// <summary>
        /// A rectangle area of the vertical collision check position
        /// </summary>
        public RectangleF YHull;
        #endregion

        #region Properties
        /// <summary>
        /// Each scaled value is truncated to an int.
        /// </summary>
        public Rectangle Bounds { get { return new Rectangle((int)X, (int)Y, (int)Width, (int)Height); } }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new CollisionBounds class
        /// </summary>
        public CollisionBound()
        {
        }

        /// <summary>
        /// Creates a new CollisionBounds class from an x, y, height and width
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public CollisionBound(float x, float y, float width, float height)
        {
            Active = true;
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
        #endregion

        /// <summary>
        /// X position of the collision bound
        /// </summary>
        public float X
        {
            get
            {
                if (Element != null)
                {
                    // Example: _x 10 with ScaleX 2 gives 20. A null ScaleX gives 0, which
                    // collapses the bound.
                    return _x * Element.ScaleX.GetValueOrDefault();
                }
                return _x;
            }
            set
            {
                _x = value;
            }
        }

        /// <summary>
        /// Y position of the collision bound
        /// </summary>
        public float Y
        {
            get
            {
                if (Element != null)
                {
                    return _y * Element.ScaleY.GetValueOrDefault();
                }
                return _y;
            }
            set
            {
                _y = value;
            }
        }

        /// <summary>
        /// Width of the collision bound
        /// </summary>
        public float Width
        {
            get
            {
                if (Element != null)
                {
                    return _width * Element.ScaleX.GetValueOrDefault();
                }
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        /// <summary>
        /// Height of the collision bound
        /// </summary>
        public float Height
        {
            get
            {
                if (Element != null)
                {
                    return _height * Element.ScaleY.GetValueOrDefault();
                }
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        /// <summary>
        /// Convert this object to a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("Active: ");
            sb.AppendLine(Active.ToString());
            if (Element != null)
            {
                sb.Append("Element: ");
                sb.AppendLine(Element.Name);
            }
            sb.Append("X: ");
            sb.AppendLine(X.ToString(System.Globalization.CultureInfo.InvariantCulture));
            sb.Append("Y: ");
            sb.AppendLine(Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
            sb.Append("Width: ");
            sb.AppendLine(Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
            sb.Append("Height: ");
            sb.AppendLine(Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return sb.ToString();
        }

        /// <summary>
        /// Builds one swept area per axis that covers both the previous and the current position,
        /// so each axis can be tested on its own.
        /// </summary>
        public void UpdateData(BaseDrawableGameComponent parent)
        {
            // For a parent that does not move, the deltas keep whatever values they last held.
            if (parent.Moves)
            {
                XDelta = parent.X - parent.LastX;
                YDelta = parent.Y - parent.LastY;
            }
            XDeltaAbs = (XDelta > 0 ? XDelta : -XDelta);
            YDeltaAbs = (YDelta > 0 ? YDelta : -YDelta);
            HorizontalColX = parent.X + X;
            VerticalColY = parent.Y + Y;
            if (parent.Moves)
            {
                // Each axis is tested with the other axis at its previous position.
                HorizontalColY = parent.LastY + Y;
                VerticalColX = parent.LastX + X;
            }
            else
            {
                HorizontalColY = parent.Y + Y;
                VerticalColX = parent.X + X;
            }
            // Example: the parent moves from X 100 to 110 with bound X 5 and width 20. XDelta is
            // 10 and the hull spans 105 to 135, covering the old 105 to 125 and the new 115 to
            // 135. A negative delta leaves X at the new position and widens the hull just the
            // same.
            XHull.X = HorizontalColX - (XDelta > 0 ? XDelta : 0);
            XHull.Y = HorizontalColY;
            XHull.Width = Width + XDeltaAbs;
            XHull.Height = Height;
            YHull.X = VerticalColX;
            // The same sweep applied to Y, extending upward when YDelta is positive.
            YHull.Y = VerticalColY - (YDelta > 0 ? YDelta : 0);
            YHull.Width = Width;
            YHull.Height = Height + YDeltaAbs;
        }
    }
}
