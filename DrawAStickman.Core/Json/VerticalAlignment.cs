namespace DrawAStickman.Core.Json
{
	/// <summary>
	/// Defines how the Stretch(x|y) value of the Geometry is interpreted
	/// </summary>
	public enum VerticalAlignment : byte
	{
		/// <summary>
		/// Put y() on the top of the box
		/// </summary>
		Top,

		/// <summary>
		/// Automatically center the box using y()
		/// </summary>
		Center,

		/// <summary>
		/// Put y() on the bottom of the box
		/// </summary>
		Bottom,

		/// <summary>
		/// Calculate "x = x, y = y, w = w, h = Screen.Height - y" ignoring the h
		/// </summary>
		Stretch,

		/// <summary>
		/// Put top center and bottom on the top left corner of the parent node.
		/// </summary>
		None
	}
}
