/*
 * Holds one tile's source file, sheet name, frame rectangle, trim flag, trimmed source rectangle
 * and original size. ToString prints only the file, sheet and frame.
 */
using System.Text;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Json
{
	public class SpriteTile
	{
		public string File;
		public string Sheet;
		public Rectangle Frame;
		public bool Trimmed;
		public Rectangle SpriteSourceSize;
		public Vector2 SourceSize;

		public override string ToString ()
		{
			StringBuilder sb = new StringBuilder ();
			sb.AppendLine ("[SpriteTile]");
			sb.Append ("File: ");
			sb.AppendLine (File);
			sb.Append ("Sheet: ");
			sb.AppendLine (Sheet);

			sb.Append ("Frame: ");
			sb.AppendLine (Frame.ToString ());

			return sb.ToString ();
		}
	}
}
