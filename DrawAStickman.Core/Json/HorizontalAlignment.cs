namespace DrawAStickman.Core.Json
{
	/// <summary>
	/// Defines how the Stretch(x|y) value of the Geometry is interpreted
	/// </summary>
	public enum HorizontalAlignment : byte
	{
		/// <summary>
		/// Put x() on the left side of box 
		/// </summary>
		Left,

		/// <summary>
		/// Automatically center the box using x()
		/// </summary>
		Center,

		/// <summary>
		/// Put the x() on the right side of the box
		/// </summary>
		Right,

		/// <summary>
		/// Calculate "x = x, y = y, w = ClientWidth - x, h = h" ignoring w
		/// </summary>
		Stretch,

		/// <summary>
		/// Put Left right and center on the top left corner of the parent node.
		/// </summary>
		None
	}
}
