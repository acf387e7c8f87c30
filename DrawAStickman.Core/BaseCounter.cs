/*
 * Frame counter that ticks at 30 frames per second from accumulated game time. Each frame calls
 * OnFrameChanged and then IncrementFrame, and the counter disables itself after MaxFrame; Reset
 * starts it again.
 */
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
    public class BaseCounter : GameComponent
    {
        /// <summary>
        /// About 33.3 ms per frame.
        /// </summary>
        public const float MillisecondsPerFrame = 1000f / 30;

        public GameDataManager GameDataManager;

        public float Speed;
        public bool SpeedEnabled;

        private double _frameTimer;
        public int? MaxFrame;
        public int CurrentIteration;
        public int Frame;

        public BaseCounter(Game game) : base(game)
        {
            Speed = 1f;
            GameDataManager = game.Services.GetService<GameDataManager>();
        }
        public void Reset()
        {
            _frameTimer = 0;
            Frame = 0;
            CurrentIteration = 0;
            Enabled = true;
        }
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            if (Enabled)
            {
                // With SpeedEnabled, Speed stretches each frame: Speed 2 gives about 66.7 ms per
                // frame and Speed 0.5 about 16.7 ms.
                var maxMillis = SpeedEnabled ? MillisecondsPerFrame * Speed : MillisecondsPerFrame;

                // The first update after construction or Reset fires frame 0 at once instead of
                // waiting a full frame.
                if (_frameTimer == 0 && Frame == 0)
                {
                    OnFrameChanged();
                    IncrementFrame();
                    _frameTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                    return;
                }

                // Catches up several frames in one update when the stored time covers them; the
                // elapsed time is added after the loop, so frames fire on the update after the one
                // that crossed the threshold.
                while (_frameTimer > maxMillis)
                {
                    OnFrameChanged();
                    IncrementFrame();
                    _frameTimer -= maxMillis;
                }
                _frameTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
            }
        }
        protected virtual void OnFrameChanged()
        {
        }
        protected virtual void IncrementFrame()
        {
            Frame++;

            // With MaxFrame 10, the counter stops once Frame reaches 11.
            if (MaxFrame.HasValue && Frame > MaxFrame)
            {
                Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
