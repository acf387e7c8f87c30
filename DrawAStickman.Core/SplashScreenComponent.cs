/*
 * Shows two logos cut from one splash sheet over a paper background, one after the other, each for
 * three seconds. Update counts the timers down from elapsed game time. Draw picks which logo to
 * show from the timers and flags. The public Started and Finished flags expose progress to
 * callers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Newtonsoft.Json.Linq;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
    public class SplashScreenComponent : BaseDrawableGameComponent
    {
        private double _epicTimer;
        private double _alsavioTimer;

        private double _epicOnScreen;
        private double _alsavioOnScreen;

        private Image _splashSheet;
        private Image _paperTexture;

        private Rectangle _epicFrame;
        private Rectangle _epicDrawDestination;
        private Rectangle _alsavioFrame;
        private Rectangle _alsavioDrawDestination;

        public bool EpicStarted;
        public bool EpicFinished;

        public bool AlsavioStarted;
        public bool AlsavioFinished;

        public SplashScreenComponent(Game game) : base(game)
        {
            // Both durations are in seconds. Only the first timer is armed here; the second is
            // armed when the first logo finishes.
            _alsavioOnScreen = 3;
            _epicOnScreen = 3;
            _epicTimer = _epicOnScreen;

            // The first logo is the sheet's top 794x438 scaled region, and the second is the
            // 988x465 region directly below it. Each destination is centred on screen. Example: at
            // scale 1 on a 1280-wide screen, the first logo's X is (1280-794)/2 = 243.
            _epicFrame = new Rectangle(0, 0, (int)(794f * Screen.Scale), (int)(438f * Screen.Scale));
            _epicDrawDestination = _epicFrame;
            _epicDrawDestination.X = (int)((Screen.Width - _epicFrame.Width) / 2);
            _epicDrawDestination.Y = (int)((Screen.Height - _epicFrame.Height) / 2);

            _alsavioFrame = new Rectangle(0, (int)(438f * Screen.Scale), (int)(988f * Screen.Scale), (int)(465f * Screen.Scale));
            _alsavioDrawDestination = _alsavioFrame;
            _alsavioDrawDestination.X = (int)((Screen.Width - _alsavioFrame.Width) / 2);
            _alsavioDrawDestination.Y = (int)((Screen.Height - _alsavioFrame.Height) / 2);
        }

        protected override void LoadContent()
        {
            _splashSheet = Content.LoadTexture("splashsheet");
            _paperTexture = Content.LoadTexture("papertexture");
            
            base.LoadContent();

            // Activating here starts the first logo as soon as content is loaded.
            Active = true;
            EpicStarted = true;
        }

        public override void Update(GameTime gameTime)
        {
            if (!Active)
                return;
            
            base.Update(gameTime);

            if (EpicStarted && !EpicFinished)
            {
                // The timer can go slightly negative. The first frame that finds it at zero or
                // below marks the logo finished.
                if (_epicTimer > 0)
                {
                    _epicTimer -= gameTime.ElapsedGameTime.TotalSeconds;
                }
                else
                {
                    _alsavioTimer = _alsavioOnScreen;

                    EpicFinished = true;
                }
            }

            if (AlsavioStarted && !AlsavioFinished)
            {
                // This countdown runs only while AlsavioStarted is true and AlsavioFinished is
                // false.
                if (_alsavioTimer > 0)
                {
                    _alsavioTimer -= gameTime.ElapsedGameTime.TotalSeconds;
                }
                else
                {
                    AlsavioFinished = true;
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            if (!Active)
                return;

            GraphicsDevice.Clear(Color.Black);

            // Screen.Bounds serves as both destination and source, so the paper is a 1:1 crop of
            // its texture.
            SpriteBatch.Draw(_paperTexture.Texture, Screen.Bounds, Screen.Bounds, Color.White);

            // Once the first timer runs out, the second logo is drawn until AlsavioFinished,
            // whether or not AlsavioStarted is set.
            if (EpicStarted && _epicTimer > 0)
            {
                SpriteBatch.Draw(_splashSheet.Texture, _epicDrawDestination, _epicFrame, Color.White);
            }
            else if (!AlsavioFinished)
            {
                SpriteBatch.Draw(_splashSheet.Texture, _alsavioDrawDestination, _alsavioFrame, Color.White);
            }

            base.Draw(gameTime);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the splash sheet is unloaded; the paper texture stays loaded.
            Content.UnloadTexture("splashsheet");

            base.Dispose(disposing);
        }
    }
}
