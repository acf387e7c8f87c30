namespace DrawAStickman.Core
{
	/// <summary>
	/// The type of powerups you can buy.
	/// </summary>
	public enum PowerUp
	{
		/// <summary>
		/// None is 0, so an unset PowerUp means no power-up.
		/// </summary>
		None,

		Revive,

		Armor
	}
}
