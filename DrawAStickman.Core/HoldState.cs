namespace DrawAStickman.Core
{
	/// <summary>
	/// The mouse hold states.
	/// </summary>
	public enum HoldState
	{
		/// <summary>
		/// OnGround is 0, the value of any unset HoldState field.
		/// </summary>
		OnGround,

		MouseOver,

		Clicked,

		Carried
	}
}
