namespace DrawAStickman.Core
{
	/// <summary>
	/// Promotions for buying power ups.
	/// </summary>
	public enum Promo
	{
		/// <summary>
		/// No promotion
		/// </summary>
		None,

		/// <summary>
		/// Unicom spring 14
		/// </summary>
		UnicomSpring14
	}
}
