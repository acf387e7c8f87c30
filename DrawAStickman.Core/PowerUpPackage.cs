namespace DrawAStickman.Core
{
	/// <summary>
	/// A powerup package
	/// </summary>
	public enum PowerUpPackage
	{
		/// <summary>
		/// No power up package
		/// </summary>
		None,

		/// <summary>
		/// 1x Revive
		/// </summary>
		Revive,

		/// <summary>
		/// 5x Revive
		/// </summary>
		Revive5,

		/// <summary>
		/// 1x armor
		/// </summary>
		Armor,

		/// <summary>
		/// 5x armor
		/// </summary>
		Armor5
	}
}
