using System;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Tweens
{
	/// <summary>
	/// A basic tween
	/// </summary>
	public interface ITweener
	{
		/// <summary>
		/// Indicates whether this tween is playing
		/// </summary>
		bool Playing
		{
			// Read-only here; playback is changed through Play, Pause, Restart and Reverse instead
			// of being set directly.
			get;
		}

		/// <summary>
		/// Raised when the tween has played
		/// </summary>
		event EventHandler Ended;

		/// <summary>
		/// Update the tween
		/// </summary>
		/// <param name="gameTime"></param>
		void Update(GameTime gameTime);

		/// <summary>
		/// Play the tween
		/// </summary>
		void Play();

		/// <summary>
		/// Pause the tween
		/// </summary>
		void Pause();

		/// <summary>
		/// Reset the tweener
		/// </summary>
		void Reset();

		/// <summary>
		/// Plays the tweener in forward order
		/// </summary>
		void Restart();

		/// <summary>
		/// Plays the tweener in reverse order
		/// </summary>
		void Reverse();
	}
}
