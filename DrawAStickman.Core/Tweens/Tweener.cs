/*
 * Moves a float from a start value toward an end value as Update is fed game time. Each position
 * is computed with the supplied tweening function, PositionChanged is raised on every playing
 * frame, and Ended is raised once the duration is reached. The Reset overloads rebase the start,
 * change and duration without starting playback, so Play or Restart must follow.
 */
using System;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Tweens
{
	/// <summary>
	/// Tweens a float from one value to another over a duration in seconds
	/// </summary>
	public class Tweener : ITweener<float>
	{
		private float _from;
		private float _change;
		private float _duration;
		private float _elapsed;
		private float _position;
		private readonly TweeningFunction _tweeningFunction;

		public Tweener(float from, float to, float duration, TweeningFunction tweeningFunction)
		{
			_tweeningFunction = tweeningFunction;
			Reset(from, to, TimeSpan.FromSeconds(duration));
		}

		public float Position { get { return _position; } }

		public bool Playing { get; private set; }

		public event PositionChangedEventHandler<float> PositionChanged;

		public event EventHandler Ended;

		public void Update(GameTime gameTime)
		{
			if (!Playing)
				return;

			_elapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;
			// Elapsed time is clamped to the duration so the last frame evaluates exactly at the
			// end value. Ended fires after that final PositionChanged.
			if (_elapsed >= _duration)
			{
				_elapsed = _duration;
				Playing = false;
			}

			_position = _tweeningFunction(_elapsed, _from, _change, _duration);
			PositionChanged?.Invoke(_position);

			if (!Playing)
				Ended?.Invoke(this, EventArgs.Empty);
		}

		public void Play()
		{
			Playing = true;
		}

		public void Pause()
		{
			Playing = false;
		}

		public void Reset()
		{
			_elapsed = 0;
			_position = _from;
		}

		public void Restart()
		{
			Reset();
			Play();
		}

		public void Reverse()
		{
			// Swaps the two ends and mirrors the elapsed time so the position continues from where
			// it is. With from 0, change 10, duration 2 and 0.5 s elapsed, it becomes from 10,
			// change -10, elapsed 1.5, and the position stays at 2.5.
			_from = _from + _change;
			_change = -_change;
			_elapsed = _duration - _elapsed;
			Play();
		}

		public void Reset(float to)
		{
			Reset(_position, to, TimeSpan.FromSeconds(_duration));
		}

		public void Reset(float to, TimeSpan duration)
		{
			Reset(_position, to, duration);
		}

		public void Reset(float to, float speed)
		{
			Reset(_position, to, speed);
		}

		public void Reset(float from, float to, TimeSpan duration)
		{
			_from = from;
			_change = to - from;
			_duration = (float)duration.TotalSeconds;
			Reset();
		}

		public void Reset(float from, float to, float speed)
		{
			// The duration is distance divided by speed in units per second. For example, going
			// from 0 to 30 at speed 10 takes 3 s.
			Reset(from, to, TimeSpan.FromSeconds(Math.Abs(to - from) / speed));
		}
	}
}
