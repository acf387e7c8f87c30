using System;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
	/// <summary>
	/// Which bounds edge
	/// </summary>
	[Flags]
	public enum BoundsEdge
	{
		/// <summary>
		/// Each edge is its own bit, so combined edges stay unambiguous.
		/// </summary>
		None = 0,

		Top = 1,

		Bottom = 2,

		Left = 4,

		Right = 8
	}
}
