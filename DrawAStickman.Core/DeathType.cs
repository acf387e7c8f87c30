namespace DrawAStickman.Core
{
	/// <summary>
	/// The types of deaths stickmen could inflict.
	/// </summary>
	public enum DeathType
	{
		None = 0,

		/// <summary>
		/// Values after None count up from 1 in declaration order.
		/// </summary>
		Armakillo,

		Bees,

		Dragon,

		Electric,

		Explode,

		Fire,

		Friend,

		Snowball,

		Spider,

		Squish,

		Troll,

		Urchin,

		Zombie,

		ItemUsedUp,

		Generic
	}
}
