/*
 * Message carrying a Vector2 position and a visibility flag, both set once by the constructor.
 */
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
	public class WalkTargetMessage : MessageBase
	{
		public bool Visible;
		public Vector2 Position;

		public WalkTargetMessage (object sender, Vector2 position, bool visible) : base(sender)
		{
			Visible = visible;
			Position = position;
		}
	}
}
