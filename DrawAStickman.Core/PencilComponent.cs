/*
 * Pencil selector button whose texture depends on its Type. On the bridge level it is greyed out
 * and cannot be clicked until the second tutorial is done, except for the armor pencil.
 */
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
    public class PencilComponent : SpriteComponent
    {
        public const float Spacing = -100;
        public const string DrawStart = "drawstart";
        public const string StickmanDrawStart = "stickmandrawstart";
        public const string ActivePencil = "activepencil";
        public const string InactivePencil = "inactivepencil";

        public float OffsetY;
        public string Type;
        private bool _checkAvailable;

        public PencilComponent(Game game) : base(game)
        {
        }

        public override float Y
        {
            get { return base.Y; }
            // Every assignment adds OffsetY before the base setter applies alignment, so setting
            // 100 with OffsetY 20 passes 120 on.
            set { base.Y = value + OffsetY; }
        }

        protected override void LoadContent()
        {
            base.LoadContent();
            // Availability is checked only on the "bridgelevel" level; elsewhere, available stays
            // true.
            _checkAvailable = GameDataManager.CurrentLevel == "bridgelevel";
        }
        protected override void LoadTexture()
        {
            var type = Type.ToLowerInvariant();
            // "stickmanfriend" shares the stickman texture; the file name is the sprite name, an
            // underscore and the lowercased type.
            if (type == "stickmanfriend")
            {
                type = "stickman";
            }
            if (!string.IsNullOrEmpty(Sprite.Name) && !string.IsNullOrEmpty(Type))
            {
                Texture = Content.LoadTexture(Sprite.Name + "_" + type, true);    
            }
            DefaultColor = Color.White;
        }

        public override void Update(GameTime gameTime)
        {
            if (_checkAvailable)
            {
                // Checked again on every Update, so the pencil unlocks as soon as
                // Tutorial2Complete is set.
                if (GameDataManager.GameData.Tutorial2Complete || Type.ToLowerInvariant() == "armor")
                {
                    DefaultColor = Color.White;
                    available = true;
                }
                else
                {
                    DefaultColor = Color.Gray;
                    available = false;
                }
            }

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
        }
        protected override void OnClicked()
        {
            // Clicks on an unavailable pencil are dropped before the base publishes any click
            // state.
            if (available) { 
                base.OnClicked();
            }
        }

        bool available = true;

    }
}
