namespace DrawAStickman.Core
{
	/// <summary>
	/// Text alignment.
	/// </summary>
	public enum TextAlignment : byte
	{
		/// <summary>
		/// Left alignment
		/// </summary>
		Left = 0,

		/// <summary>
		/// Right alignment
		/// </summary>
		Right,

		/// <summary>
		/// Center alignment
		/// </summary>
		Center
	}
}
