namespace DrawAStickman.Core
{
	/// <summary>
	/// All the different markets in china
	/// </summary>
	public enum ChinaMarkets
	{
		//**
		//Markets
		//**
		ChinaUnicom,

		/// <summary>
		/// Values follow declaration order; inserting an entry shifts every later value.
		/// </summary>
		MobileMarket,

		GameHall,

		C360,

		ChinaTelecom,

		ChinaUnicomBB
	}
}
