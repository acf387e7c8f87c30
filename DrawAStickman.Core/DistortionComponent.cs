/*
 * Maps points through a quad described by four corners given in percent, where the default corners
 * 0 and 100 map every point inside Bounds onto itself. Each axis's offset and scale are
 * interpolated across the other axis. Lock pins a point so that later Distort and DistortLocation
 * results are shifted by however far the pinned point's mapped position has drifted. Bounds must
 * have nonzero width and height, or the fractions become infinite or NaN.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core
{
	public class Distortion
    {
		public Vector2 TopLeft;
		public Vector2 TopRight;
		public Vector2 BottomLeft;
		public Vector2 BottomRight;
		public Vector2? LockedPoint;
		public Vector2? LockedPointDistorted;
		public Rectangle Bounds;
		
		public Distortion()
		{
			TopLeft = new Vector2(0,0);
			TopRight = new Vector2(100,0);
			BottomLeft = new Vector2(0,100);
			BottomRight = new Vector2(100,100);
		}

        /// <summary>
        /// Shifts point by how far the locked point's mapped position moved since the last recorded
        /// one, then records the new position; with no lock the point is returned unchanged.
        /// </summary>
        public Vector2 DistortLocation(Vector2 point)
        {
            Vector2? cachedDistortion = null;
            if (LockedPoint.HasValue)
                cachedDistortion = Distort(LockedPoint.Value, true);
            if (cachedDistortion.HasValue)
            {
                if (LockedPointDistorted.HasValue)
                {
                    point.X = point.X + (LockedPointDistorted.Value.X - cachedDistortion.Value.X);
                    point.Y = point.Y + (LockedPointDistorted.Value.Y - cachedDistortion.Value.Y);
                }
                LockedPointDistorted = cachedDistortion;
            }
            return point;
        }

        public Vector2 Distort(Vector2 point)
        {
            return Distort(point, false);
        }
				
		public Vector2 Distort(Vector2 point, bool skipLocked)
		{
			Vector2 newpoint = new Vector2();

            Vector2? lockedPointDistortion = null;

            // skipLocked stops the recursion when the locked point itself is mapped.
            if (LockedPoint.HasValue && !skipLocked)
                lockedPointDistortion = Distort(LockedPoint.Value, true);
			
			// Corner X values, as percent of Bounds.Width, are blended by the point's height
			// fraction. E.g. Bounds 200 wide, TopLeft.X 10, other corners default, point at y 0:
			// vTrans = 10 * 2 = 20, vScale = 90 * 0.01 = 0.9, so x 100 maps to 110.
			float hperc = point.Y / Bounds.Height;
			float hDeltaDif = Bounds.Width * 0.01f;
			float vTrans = (BottomLeft.X - TopLeft.X) * hperc * hDeltaDif;
			vTrans += TopLeft.X * hDeltaDif;
			float vDir = (TopRight.X - TopLeft.X) + (((BottomRight.X - BottomLeft.X) - (TopRight.X - TopLeft.X)) * hperc);
			float vScale = vDir * 0.01f;

			newpoint.X = point.X * vScale + vTrans;

            // Shifting by the drift keeps the locked point where it was when the lock was taken.
            if (lockedPointDistortion.HasValue && LockedPointDistorted.HasValue)
            {
                newpoint.X = newpoint.X + (LockedPointDistorted.Value.X - lockedPointDistortion.Value.X);
            }

            // Y is built the same way with the roles of the two axes swapped.
            float vperc = point.X / Bounds.Width;
			float vDeltaDif = Bounds.Height * 0.01f;
			float hTrans = (TopRight.Y - TopLeft.Y) * vperc * vDeltaDif;
			hTrans += TopLeft.Y * vDeltaDif;
			float hDir = (BottomLeft.Y - TopLeft.Y) + (((BottomRight.Y - TopRight.Y) - (BottomLeft.Y - TopLeft.Y)) * vperc);
			float hScale = hDir * 0.01f;

            newpoint.Y = point.Y * hScale + hTrans;

            if (lockedPointDistortion.HasValue && LockedPointDistorted.HasValue)
            {
                newpoint.Y = newpoint.Y + (LockedPointDistorted.Value.Y - lockedPointDistortion.Value.Y);
            }

			return newpoint;
		}

        /// <summary>
        /// The mapped position is taken before LockedPoint changes, so a previous lock's shift is
        /// included; null clears the lock.
        /// </summary>
        public void Lock(Vector2? lockedPoint = null)
        {
            if (lockedPoint.HasValue)
                LockedPointDistorted = Distort(lockedPoint.Value);
            else
                LockedPointDistorted = null;

            LockedPoint = lockedPoint;
        }

		/// <summary>
		/// Restores the identity corners and clears the lock; Bounds is kept.
		/// </summary>
		public void Reset()
		{
			TopLeft = new Vector2(0, 0);
			TopRight = new Vector2(100, 0);
			BottomLeft = new Vector2(0, 100);
			BottomRight = new Vector2(100, 100);
            this.LockedPoint = null;
            LockedPointDistorted = null;
		}
	}
}
