/*
 * Runs the game and, if any exception escapes it, shows a crash dialog with a random apology plus
 * the full exception text.
 */
#region Using Statements
using System;
using System.Windows.Forms;
#endregion

namespace DrawAStickman.Steam
{
    /// <summary>
    /// The main class.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        private static void Main(string[] args)
        {
            try
            {
				// The using block disposes the game when Run returns or throws, before the catch
				// runs.
				using (var game = new Core.StickmanGame())
                {
                    game.Run();
                }
            }
            catch (Exception e)
            {
				string[] explosions = new string[] { "Something exploded!", "We blew it!", "Someone set up us the bomb!", "Our game broke!", "The game crashed! Personally, I blame Peltalor." };
				var rand = new Random();
				// Next's upper bound is exclusive, so with five messages the index is 0 to 4,
				// always in range.
				var explosionIndex = rand.Next(0, explosions.Length);
				var selected = explosions[explosionIndex];
				var message = "Oh no! " + selected + " :( \nIf asked for crash info, give this to someone who knows what they're doing:\n\nPress CTRL+C to copy exception details to clipboard\n-------------------------------------------\n\n";

				// e.ToString() includes exception type, message and stack trace.
				MessageBox.Show(message + e.ToString(), "Draw a Stickman: EPIC - Crash Report", MessageBoxButtons.OK);
            }
        }
    }
}
