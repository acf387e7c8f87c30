namespace DrawAStickman.Core.Tweens
{
	/// <summary>
	/// Delegate for the position changed event
	/// </summary>
	/// <param name="newPosition"></param>
	public delegate void PositionChangedEventHandler <T>(T newPosition);
}
