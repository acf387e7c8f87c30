/*
 * A value-type hit box whose position is an offset from an optional parent component, plus a
 * Blocked flag. CheckBounds turns that offset into absolute bounds by adding the parent's
 * position. Equality and the == and != operators compare every field, with the parent compared by
 * reference. Because it is a struct, copies are independent, so changing Blocked on a copy leaves
 * the stored sensor unchanged.
 */
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
    public struct Sensor
    {
        public float X;
        public float Y;
        public float Width;
        public float Height;

        public bool Blocked;
        public BaseGameComponent ParentComponent;

        /// <summary>
        /// Chaining to this() zero-fills every field before the assignments, as a struct
        /// constructor requires.
        /// </summary>
        public Sensor(BaseGameComponent parent, float x, float y, float width, float height)
            : this()
        {
            ParentComponent = parent;

            X = x;
            Y = y;
            Width = width;
            Height = height;

            Blocked = false;
        }

        public Sensor(BaseGameComponent parent, RectangleF rectangleF)
            : this(parent, rectangleF.X, rectangleF.Y, rectangleF.Width, rectangleF.Height)
        {
            Blocked = false;
        }

        public Sensor(BaseGameComponent parent, Rectangle rectangle)
            : this(parent, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height)
        {
            Blocked = false;
        }

        public RectangleF CheckBounds
        {
            get
            {
                // Example: X 10 and Y 5 on a parent at (100, 50) give bounds starting at (110,
                // 55). Width and height are never scaled. Without a parent, the offset is used as
                // is.
                if (ParentComponent != null)
                {
                    return new RectangleF(X + ParentComponent.X, Y + ParentComponent.Y, Width, Height);
                }
                else
                {
                    return new RectangleF(X, Y, Width, Height);
                }
            }
        }

        #region Equalaty Overrides
        public override bool Equals(object obj)
        {
            var equal = false;
            
            // Null or any non-Sensor object compares unequal.
            if (obj is Sensor)
            {
                equal = Equals((Sensor)obj);
            }

            return equal;
        }

        public bool Equals(Sensor other)
        {
            // Floats are compared exactly. The parent casts to object force a reference
            // comparison, bypassing any == overload on the component type.
            return (Blocked == other.Blocked)
                && (X == other.X)
                && (Y == other.Y)
                && (Width == other.Width)
                && (Height == other.Height)
                && ((object)ParentComponent == (object)other.ParentComponent);
        }

        public static bool operator ==(Sensor sensor1, Sensor sensor2)
        {
            return sensor1.Blocked == sensor2.Blocked
                && sensor1.X == sensor2.X
                && sensor1.Y == sensor2.Y
                && sensor1.Width == sensor2.Width
                && sensor1.Height == sensor2.Height
                && (object)sensor1.ParentComponent == (object)sensor2.ParentComponent;
            
        }

        public static bool operator !=(Sensor sensor1, Sensor sensor2)
        {
            // This is the exact negation of ==, field by field.
            return sensor1.Blocked != sensor2.Blocked
                || sensor1.X != sensor2.X
                || sensor1.Y != sensor2.Y
                || sensor1.Width != sensor2.Width
                || sensor1.Height != sensor2.Height
                || (object)sensor1.ParentComponent != (object)sensor2.ParentComponent;
        }

        /// <summary>
        /// Each float is truncated to int before summing. For example, X 1.2 and X 1.9 both add 1,
        /// so close sensors can share a hash. Equal sensors always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return
                (ParentComponent != null ? ParentComponent.GetHashCode() : 0)
              
                + (int)X
                + (int)Y
                + (int)Width
                + (int)Height 
                + Blocked.GetHashCode();
        }

        #endregion
    }
}
