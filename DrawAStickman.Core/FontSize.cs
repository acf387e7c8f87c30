namespace DrawAStickman.Core
{
	/// <summary>
	/// Font sizes
	/// </summary>
	public enum FontSize : int
	{
		/// <summary>
		/// Declaration order gives Small 0, Medium 1 and Large 2.
		/// </summary>
		Small,

		Medium,

		Large
	}
}
