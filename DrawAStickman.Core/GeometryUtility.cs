using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
    /// <summary>
    /// Geometry helpers for points and hulls
    /// </summary>
    public static class GeometryUtility
    {
        /// <summary>
        /// Rotates a point around an origin by an angle in radians
        /// </summary>
        public static Vector2 RotatePoint(Vector2 point, Vector2 origin, float angle)
        {
            // Positive angles turn from +X toward +Y. Rotating (1,0) about (0,0) by π/2 gives
            // (0,1), within float error.
            float cos = (float)Math.Cos(angle);
            float sin = (float)Math.Sin(angle);
            Vector2 offset = point - origin;
            return new Vector2(origin.X + offset.X * cos - offset.Y * sin, origin.Y + offset.X * sin + offset.Y * cos);
        }

        /// <summary>
        /// Length of the closed outline through the hull's points
        /// </summary>
        public static float PerimeterOfConvexHull(List<Vector2> convexHull)
        {
            float perimeter = 0;
            // The modulo joins the last point back to the first. An empty list gives 0, and so
            // does a single point.
            for (int i = 0; i < convexHull.Count; i++)
                perimeter += Vector2.Distance(convexHull[i], convexHull[(i + 1) % convexHull.Count]);
            return perimeter;
        }
    }
}
