/*
 * Holds a point as X and Y floats plus a state string; the empty constructor leaves it at the
 * origin with no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
//Ported to MonoGame

namespace DrawAStickman.Core
{
	public class PathPoint
	{
		public float X = 0;
		public float Y = 0;
		public string State;

		public PathPoint()
		{
		}

		public PathPoint(float x, float y, string state)
		{
			X = x;
			Y = y;
			State = state;
		}
	}
}
