/*
 * Maps tile names to SpriteTile entries for one sheet file. Tiles is created empty on first read,
 * and ToString prints the file, then each tile in dictionary enumeration order without its key.
 */
using System.Text;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Json
{
	public class SpriteSheet
	{
		private Dictionary<string, SpriteTile> _tiles;

		public string File;

		public Dictionary<string, SpriteTile> Tiles {
			get { return _tiles ?? (_tiles = new Dictionary<string, SpriteTile>()); }
			set { _tiles = value; }
		}

		public override string ToString ()
		{
			StringBuilder sb = new StringBuilder ();
			sb.AppendLine ("[SpriteSheet]");
			sb.Append ("File: ");
			sb.AppendLine (File);

			sb.AppendLine ("Tiles: ");
			foreach (var tile in Tiles.Values) {
				sb.AppendLine (tile.ToString ());
			}

			return sb.ToString ();
		}
	}
}
