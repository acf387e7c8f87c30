/*
 * Shows localized text for a pencil type: SetText looks up "draw" plus PencilType and sizes the
 * component to it, but only once a font is loaded.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
//Ported to MonoGame

namespace DrawAStickman.Core
{
	public class PencilTextComponent : TextComponent
	{
		public const string PencilText = "penciltext";
		
		public string PencilType;

		public PencilTextComponent(Game game)
			: base(game)
		{
		}

		public override void SetText()
		{
			if (_spriteFont != null)
			{
				_drawText = _languageService.GetString("draw" + PencilType);
				SetSize(_drawText);
			}
		}

		public override void Draw(Microsoft.Xna.Framework.GameTime gameTime)
		{
            base.Draw(gameTime);
		}
	}
}
