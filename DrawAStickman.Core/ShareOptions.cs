namespace DrawAStickman.Core
{
	/// <summary>
	/// Share opitions
	/// </summary>
	public enum ShareOptions : int
	{
		/// <summary>
		/// Values are implicit from 0 in declaration order, so inserting or reordering entries
		/// changes their integer values.
		/// </summary>
		Contest,

		Wechat,

		Weibo,

		Moments,
		Buttons
	}
}
