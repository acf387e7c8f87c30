/*
 * Declares a loader contract in which sprite sheets, elements, drawings and levels are each loaded
 * from a file name string.
 */
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core.Json
{
	public interface ILoader
	{
		void ClearCache();

		SpriteSheet LoadSpriteSheet(string file);

		Element LoadElement(string file);

		Drawing LoadDrawing(string file);

		Level LoadLevel(string file);

		void UnloadElementsForLevel(Level oldLevel, Level newLevel);
	}
}
