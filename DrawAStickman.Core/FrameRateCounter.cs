/*
 * Debug overlay for frame and update rates. Update counts update ticks and adds LastDraw and
 * LastUpdate, which other code sets, into running totals; once more than a second of game time has
 * built up, it snapshots the counts and totals and starts a new window. Draw counts frames and
 * prints fps, average draw time, ups, average update time and the last elapsed tick, each as white
 * text over a black copy offset by one unit.
 */
using System;
using System.Globalization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core
{
    public class FrameRateCounter : DrawableGameComponent
    {
        private TimeSpan _elapsedTime = TimeSpan.Zero;
        public SpriteBatch SpriteBatch;
        private SpriteFont _spriteFont;
        public ContentLoader Content;

        private int _frameRate;
        private int _frameCounter;

        private int _updateRate;
        private int _updateCounter;

        /// <summary>
        /// Durations of the latest update and draw, set from outside; the labels read them as
        /// milliseconds.
        /// </summary>
        public double LastUpdate;
        public double LastDraw;

        private double _totalUpdate;
        private double _totalDraw;

        private double _updateTime;
        private double _drawTime;

        private double _lastElapsed;
       
        public FrameRateCounter(Game game) : base(game)
        {
            SpriteBatch = game.Services.GetService<SpriteBatch>();
            Content = game.Services.GetService<ContentLoader>();
            LastUpdate = 0;
            LastDraw = 0;
        }

        protected override void LoadContent()
        {
            base.LoadContent();
            _spriteFont = Content.LoadFont(FontSize.Small);
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            _updateCounter++;
            _lastElapsed = gameTime.ElapsedGameTime.TotalMilliseconds;
            // Game time, not wall time, fills the window, so a slowed or paused game stretches it.
            _elapsedTime += gameTime.ElapsedGameTime;
            _totalDraw += LastDraw;
            _totalUpdate += LastUpdate;
            // Subtracting one second instead of zeroing carries the remainder over: 1.016 s leaves
            // 0.016 s toward the next window.
            if (_elapsedTime > TimeSpan.FromSeconds(1))
            {
                _elapsedTime -= TimeSpan.FromSeconds(1);
                _frameRate = _frameCounter;
                _updateRate = _updateCounter;

                _drawTime = _totalDraw;
                _updateTime = _totalUpdate;

                _totalDraw = 0;
                _totalUpdate = 0;

                _frameCounter = 0;
                _updateCounter = 0;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // Frames are counted here in Draw, while updates are counted in Update, so the two
            // rates can differ.
            _frameCounter++;

            string fps = string.Format(CultureInfo.InvariantCulture, "fps: {0}", _frameRate);
            // Average is the window's summed draw time over its frame count: 120 ms across 60
            // frames shows 2.00.
            string drawTime = string.Format(CultureInfo.InvariantCulture, "avg draw(ms): {0:0.00}", _drawTime/_frameRate);
            string ups = string.Format(CultureInfo.InvariantCulture, "ups: {0}", _updateRate);
            string updateTime = string.Format(CultureInfo.InvariantCulture, "avg update(ms): {0:0.00}", _updateTime/_updateRate);
            // Use for debugging doubles/lags...
            string elapsed = string.Format(CultureInfo.InvariantCulture, "last elapsed(ms): " + _lastElapsed);

            if (_spriteFont != null)
            {
                // The black copy one unit lower-right acts as a shadow behind the white text; rows
                // are 30 units apart and all positions scale with Screen.Scale.
                SpriteBatch.DrawString(_spriteFont, fps, new Vector2(33, 33) * Screen.Scale, Color.Black);
                SpriteBatch.DrawString(_spriteFont, fps, new Vector2(32, 32) * Screen.Scale, Color.White);
                SpriteBatch.DrawString(_spriteFont, drawTime, new Vector2(33, 63) * Screen.Scale, Color.Black);
                SpriteBatch.DrawString(_spriteFont, drawTime, new Vector2(32, 62) * Screen.Scale, Color.White);

                SpriteBatch.DrawString(_spriteFont, ups, new Vector2(33, 93) * Screen.Scale, Color.Black);
                SpriteBatch.DrawString(_spriteFont, ups, new Vector2(32, 92) * Screen.Scale, Color.White);
                SpriteBatch.DrawString(_spriteFont, updateTime, new Vector2(33, 123) * Screen.Scale, Color.Black);
                SpriteBatch.DrawString(_spriteFont, updateTime, new Vector2(32, 122) * Screen.Scale, Color.White);

                SpriteBatch.DrawString(_spriteFont, elapsed, new Vector2(33, 153) * Screen.Scale, Color.Black);
                SpriteBatch.DrawString(_spriteFont, elapsed, new Vector2(32, 152) * Screen.Scale, Color.White);
            }
        }
    }
}
