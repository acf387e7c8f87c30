namespace DrawAStickman.Core
{
	/// <summary>
	/// The different cultures the game supports
	/// </summary>
	public enum Culture
	{
		English = 0,
		/// <summary>
		/// Alias with the same value as English, so EN and English compare equal.
		/// </summary>
		EN = English,

		Chinese
	}
}
