namespace DrawAStickman.Core
{
	/// <summary>
	/// Directions used by the game. Allows for bitwise operations.
	/// </summary>
	public enum Direction
	{
		/// <summary>
		/// No direction
		/// </summary>
		None = 0,

		/// <summary>
		/// Left direction
		/// </summary>
		Left = 1,

		/// <summary>
		/// Right direction
		/// </summary>
		Right = 2,

		/// <summary>
		/// Up direction
		/// </summary>
		Up = 4,

		/// <summary>
		/// Down direction
		/// </summary>
		Down = 8
	}
}
