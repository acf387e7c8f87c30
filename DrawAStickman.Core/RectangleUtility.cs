using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
    /// <summary>
    /// Rectangle helpers for drawing bounds
    /// </summary>
    public static class RectangleUtility
    {
        public static Rectangle RectangleFromPoints(Vector2 p1, Vector2 p2)
        {
            return RectangleFromPoints(p1, p2, 0);
        }

        /// <summary>
        /// The rectangle holding both points (at least 1x1), grown by padding on every side
        /// </summary>
        public static Rectangle RectangleFromPoints(Vector2 p1, Vector2 p2, int padding)
        {
            // Floor and Ceiling make the integer rectangle cover fractional points. For example,
            // (1.2, 3.7) and (4.5, 2.1) give (1, 2, 4, 2).
            int left = (int)Math.Floor(Math.Min(p1.X, p2.X));
            int top = (int)Math.Floor(Math.Min(p1.Y, p2.Y));
            int right = (int)Math.Ceiling(Math.Max(p1.X, p2.X));
            int bottom = (int)Math.Ceiling(Math.Max(p1.Y, p2.Y));
            // Width and height are at least 1, so equal points, or points on one horizontal or
            // vertical line, still give a non-empty rectangle.
            var rectangle = new Rectangle(left, top, Math.Max(1, right - left), Math.Max(1, bottom - top));
            // Inflate moves every side outward, so width and height each grow by twice the
            // padding. A negative padding shrinks the rectangle.
            rectangle.Inflate(padding, padding);
            return rectangle;
        }

        /// <summary>
        /// The rectangle holding every point of the line, or Rectangle.Empty for an empty line
        /// </summary>
        public static Rectangle RectangleFromLine(List<Vector2> line)
        {
            if (line == null || line.Count == 0)
                return Rectangle.Empty;

            // Seeding with the first point makes a one-point line give a 1x1 rectangle.
            Rectangle bounds = RectangleFromPoints(line[0], line[0]);
            for (int i = 1; i < line.Count; i++)
                bounds = Rectangle.Union(bounds, RectangleFromPoints(line[i - 1], line[i]));
            return bounds;
        }

        /// <summary>
        /// Merges rectangles that overlap or lie within tolerance of each other, until none do
        /// </summary>
        public static List<Rectangle> MergeRectangles(List<Rectangle> rectangles, int tolerance)
        {
            // Work on a copy so the caller's list is left unchanged.
            var merged = new List<Rectangle>(rectangles);
            bool changed = true;
            while (changed)
            {
                changed = false;
                // Restart the scan after every merge, because the union may now reach rectangles
                // that were already checked.
                for (int i = 0; i < merged.Count && !changed; i++)
                {
                    Rectangle grown = merged[i];
                    // Only the probe is inflated, and the stored rectangles keep their real size.
                    // Intersects is strict, so the gap must be smaller than the tolerance. With
                    // tolerance 2, a 1-pixel gap merges but a 2-pixel gap does not.
                    grown.Inflate(tolerance, tolerance);
                    for (int j = i + 1; j < merged.Count; j++)
                    {
                        if (grown.Intersects(merged[j]))
                        {
                            merged[i] = Rectangle.Union(merged[i], merged[j]);
                            merged.RemoveAt(j);
                            changed = true;
                            break;
                        }
                    }
                }
            }
            return merged;
        }

        /// <summary>
        /// Splits a rectangle at x into the part left of it and the part right of it
        /// </summary>
        public static List<Rectangle> SplitRectangleX(Rectangle rectangle, int x)
        {
            var parts = new List<Rectangle>(2);
            // For (0, 0, 10, 5) at x = 4 the parts are (0, 0, 4, 5) and (4, 0, 6, 5). At x = 12
            // only the whole rectangle is returned.
            if (x > rectangle.Left)
                parts.Add(new Rectangle(rectangle.X, rectangle.Y, Math.Min(x, rectangle.Right) - rectangle.X, rectangle.Height));
            if (x < rectangle.Right)
                parts.Add(new Rectangle(Math.Max(x, rectangle.Left), rectangle.Y, rectangle.Right - Math.Max(x, rectangle.Left), rectangle.Height));
            return parts;
        }

        /// <summary>
        /// Splits a rectangle at y into the part above it and the part below it
        /// </summary>
        public static List<Rectangle> SplitRectangleY(Rectangle rectangle, int y)
        {
            var parts = new List<Rectangle>(2);
            // Same rule as SplitRectangleX: one part when y is outside the rectangle, two parts
            // when y lies strictly inside.
            if (y > rectangle.Top)
                parts.Add(new Rectangle(rectangle.X, rectangle.Y, rectangle.Width, Math.Min(y, rectangle.Bottom) - rectangle.Y));
            if (y < rectangle.Bottom)
                parts.Add(new Rectangle(rectangle.X, Math.Max(y, rectangle.Top), rectangle.Width, rectangle.Bottom - Math.Max(y, rectangle.Top)));
            return parts;
        }
    }
}
