using System;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Tweens
{
	/// <summary>
	/// A tween of some data type T
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public interface ITweener<T> : ITweener
	{
		/// <summary>
		/// The current position of the tween
		/// </summary>
		T Position
		{
			// Read-only; the Reset overloads set the target, optionally a start, and the timing as
			// either a TimeSpan duration or a float speed. PositionChanged reports the new values.
			get;
		}

		/// <summary>
		/// Raised when the tween position changes
		/// </summary>
		event PositionChangedEventHandler<T> PositionChanged;

		/// <summary>
		/// Reset the tween to the specified target
		/// </summary>
		/// <param name="to"></param>
		void Reset(T to);

		/// <summary>
		/// Reset the tween to the specified target in the specified duration
		/// </summary>
		/// <param name="to"></param>
		/// <param name="duration"></param>
		void Reset(T to, TimeSpan duration);

		/// <summary>
		/// Reset the tween to the specified target with a speed
		/// </summary>
		/// <param name="to"></param>
		/// <param name="speed"></param>
		void Reset(T to, float speed);

		/// <summary>
		/// Reset the tween only
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <param name="duration"></param>
		void Reset(T from, T to, TimeSpan duration);

		/// <summary>
		/// Reset the tween only
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <param name="speed"></param>
		void Reset(T from, T to, float speed);
	}
}
