/*
 * Pencil button for armor that shows the player's count of owned Armor power-ups. The count is
 * recomputed on each Update and hidden while the power-up or diamond store is open.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core
{
    public class ArmorPencilComponent : PencilComponent
    {
        protected SpriteFont _spriteFont;
        private Vector2 _textSize;
        private float _scaleMod;

        protected bool _drawText;
        protected string _text;
        protected Vector2 _textLocation;
        protected Color _color = Color.Red;

        public ArmorPencilComponent(Game game) : base(game)
        {
        }
        protected override void LoadContent()
        {
            base.LoadContent();

            _spriteFont = Content.LoadFont(FontSize.Small);
            // Equals twice Screen.Scale; at a scale of 0.5 it is exactly 1, and Draw then uses the
            // unscaled DrawString overload.
            _scaleMod = Screen.Scale / (16f / 32f);
        }
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            _drawText = !GameDataManager.PowerUpStoreVisible && !GameDataManager.DiamondStoreVisible;
            if (_drawText)
            {
                var count = 0;
                // TryGetValue leaves count at 0 when there is no Armor entry, so the label shows
                // "0".
                GameDataManager.PowerUpsOwned.TryGetValue(PowerUp.Armor, out count);
                _text = count.ToString();
                _textSize = _spriteFont.MeasureString(_text) * _scaleMod;
                // Centers the text on a point 55 scaled units right of X and 8 scaled units below
                // the vertical middle.
                _textLocation = new Vector2(X + (55 * Screen.Scale) - _textSize.X / 2, Y + Height / 2 + (8 * Screen.Scale) - _textSize.Y / 2);
            }
        }
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            if (_drawText)
            {
                if (_scaleMod != 1)
                {
                    SpriteBatch.DrawString(_spriteFont, _text, _textLocation, _color.ApplyAlpha(Alpha), 0, Vector2.Zero, _scaleMod, SpriteEffects.None, 0);
                }
                else
                {
                    SpriteBatch.DrawString(_spriteFont, _text, _textLocation, _color.ApplyAlpha(Alpha));
                }
            }
        }
    }
}
