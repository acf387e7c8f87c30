namespace DrawAStickman.Core
{
	/// <summary>
	/// The state of the input.
	/// </summary>
	public enum InputState
	{
		Normal = 0,

		/// <summary>
		/// The sign groups the states: negative is released, zero is idle, positive is pressed.
		/// </summary>
		JustReleased = -1,

		Pressed = 1,

		JustPressed = 2
	}
}
