namespace DrawAStickman.Core
{
	/// <summary>
	/// The orientation of the UIObject.
	/// </summary>
	public enum Orientation
	{
		/// <summary>
		/// Vertical is 0, so an unset Orientation defaults to vertical.
		/// </summary>
		Vertical = 0,

		Horizontal = 1
	}
}
