/*
 * Holds per-loader caches of parsed drawings and elements, keyed by string, and drops cached
 * elements that a level change leaves unused.
 */
using System.Collections.Generic;
using System.Linq;

namespace DrawAStickman.Core.Json
{
	public abstract class BaseLoader
	{
		protected readonly Dictionary<string, Drawing> _drawingCache = new Dictionary<string, Drawing>();
		protected readonly Dictionary<string, Element> _elementCache = new Dictionary<string, Element>();

		public bool FromFile;

		public void ClearCache()
		{
			_drawingCache.Clear();
			_elementCache.Clear();
		}

		public void UnloadElementsForLevel(Level oldLevel, Level newLevel)
		{
			// Elements shared with the new level stay cached, so switching levels does not parse
			// them again. Only the old level's other JSON files are removed, and entries with a
			// null JSONFile are skipped.
			var keep = new HashSet<string>(newLevel.Elements.Concat(newLevel.UIElements).Select(e => e.JSONFile));
			foreach (var element in oldLevel.Elements.Concat(oldLevel.UIElements))
			{
				if (element.JSONFile != null && !keep.Contains(element.JSONFile))
					_elementCache.Remove(element.JSONFile);
			}
		}
	}
}
