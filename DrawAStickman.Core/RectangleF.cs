/*
 * A float rectangle defined by its top-left corner and size. It has edge and centre properties, an
 * overlap test, and explicit conversions to and from the XNA integer Rectangle.
 */
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
	public struct RectangleF
	{
		public float X;
		public float Y;
		public float Width;
		public float Height;

		public RectangleF(float x, float y, float width, float height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public float Left { get { return X; } }
		public float Top { get { return Y; } }
		public float Right { get { return X + Width; } }
		public float Bottom { get { return Y + Height; } }
		public Vector2 Center { get { return new Vector2(X + Width / 2f, Y + Height / 2f); } }

		public bool IntersectsWith(RectangleF other)
		{
			// The comparisons are strict, so rectangles that only share an edge do not intersect;
			// for example, one with Right 10 and another with Left 10.
			return other.Left < Right && Left < other.Right && other.Top < Bottom && Top < other.Bottom;
		}

		public static explicit operator RectangleF(Rectangle rectangle)
		{
			return new RectangleF(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
		}

		public static explicit operator Rectangle(RectangleF rectangle)
		{
			// Each field is cast to int, which truncates toward zero: 2.9 becomes 2 and -2.9
			// becomes -2.
			return new Rectangle((int)rectangle.X, (int)rectangle.Y, (int)rectangle.Width, (int)rectangle.Height);
		}
	}
}
