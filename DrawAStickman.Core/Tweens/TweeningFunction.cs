namespace DrawAStickman.Core.Tweens
{
	/// <summary>
	/// Delegate to represent the tweening function
	/// </summary>
	/// <param name="timeElapsed"></param>
	/// <param name="start"></param>
	/// <param name="change"></param>
	/// <param name="duration"></param>
	/// <returns></returns>
	public delegate float TweeningFunction(float timeElapsed, float start, float change, float duration);
}
