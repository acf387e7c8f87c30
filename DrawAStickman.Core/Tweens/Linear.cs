/*
 * Interpolates in a straight line from start to start + change. A zero or negative duration
 * returns the end value at once.
 */
namespace DrawAStickman.Core.Tweens
{
	/// <summary>
	/// Linear tweening functions
	/// </summary>
	public static class Linear
	{
		public static float EaseInOut(float timeElapsed, float start, float change, float duration)
		{
			return duration <= 0 ? start + change : change * timeElapsed / duration + start;
		}
	}
}
