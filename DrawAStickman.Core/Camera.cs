/*
 * Keeps the view transform for the game, where Position is the top-left of the view in scaled
 * world units and Scale is the zoom. CalculateMatrix clamps both values and builds Matrix from
 * them. Callers either set the view at once (SetCameraCenter, TranslateToPoint, ResetZoom without
 * animation) or start three tweeners in AnimateCamera. While Update advances those tweeners, their
 * PositionChanged handlers write Scale and Position, and Update then rebuilds the matrix each
 * frame. Update also derives Bounds, the visible world rectangle, from the inverse matrix.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using DrawAStickman.Core.Tweens;
#endregion

namespace DrawAStickman.Core
{
    public class Camera : GameComponent
    {
        #region Constants
        /// <summary>
        /// Duration given to each Tweener in AnimateCamera, the same for scale and both axes so all
        /// three finish together.
        /// </summary>
        private const float TIME = 0.25f;
        #endregion

        #region Fields
        private Tweener _scaleTween;
        private Tweener _xTween;
        private Tweener _yTween;
        /// <summary>
        /// True while the three tweeners exist and are being advanced; Update dereferences them
        /// whenever this is set.
        /// </summary>
        public bool IsAnimating;
        /// <summary>
        /// Set by CalculateMatrix whenever Scale is not exactly 1.
        /// </summary>
        public bool IsZoomed;
        public bool LockToStickman;
        /// <summary>
        /// World extent in unscaled units; the largest allowed Position on each axis is this times
        /// Scale minus Screen.Size.
        /// </summary>
        Vector2 _maxPosition;
        /// <summary>
        /// Measured after scaling, so centering world point p at zoom s needs p * s - Screen.Size /
        /// 2.
        /// </summary>
        public Vector2 Position;
        public Vector2 MinPosition;
        public float Scale;
        public Matrix Matrix;
        /// <summary>
        /// Visible world rectangle, rebuilt at the end of every Update.
        /// </summary>
        public Rectangle Bounds;
        #endregion

        #region Properties
        public Vector2 MaxPosition
        {
            get
            {
                return _maxPosition;
            }
            set
            {
                _maxPosition = value;
                // Recomputing here applies the new clamp limit to Position at once instead of on
                // the next Update.
                CalculateMatrix();
            }
        }
        #endregion

        #region Constructors
        public Camera(Game game)
            : base(game)
        {
            SetInitialStates();
        }
        #endregion

        /// <summary>
        /// Puts the camera at MinPosition (zero), unzoomed, with the world extent equal to one
        /// screen; the constructor calls it.
        /// </summary>
        public void SetInitialStates()
        {
            LockToStickman = true;
            MinPosition = Vector2.Zero;
            _maxPosition = Screen.Size;
            Position = MinPosition;
            Scale = 1;
            CalculateMatrix();
        }

        public void ResetZoom(Vector2 position, bool animate)
        {
            CancelTweens();
            // Cleared so Update stops advancing the paused tweeners, whichever branch runs below.
            IsAnimating = false;
            // The argument is a world point to center on; at scale 1 centering only subtracts half
            // the screen, e.g. (600,300) on an 800x480 screen gives top-left (200,60).
            position -= Screen.Size / 2;
            if (animate)
            {
                AnimateCamera(position, 1);
            }
            else
            {
                Position = position;
                Scale = 1;
                CalculateMatrix();
            }
        }

        /// <summary>
        /// Zoom This camera into the target position
        /// </summary>
        /// <param name="position"></param>
        public void ZoomToPoint(Vector2 position, float scale, bool animate)
        {
            CancelTweens();
            if (animate)
            {
                // Converts the world point into a scaled top-left before animating;
                // SetCameraCenter uses the same formula for the instant case.
                position = (position * scale) - (Screen.Size * 0.5f);
                AnimateCamera(position, scale);
            }
            else
            {
                SetCameraCenter(position, scale);
            }
        }

        /// <summary>
        /// Cancel any camera animating
        /// </summary>
        private void CancelTweens()
        {
            if (_scaleTween != null)
            {
                _scaleTween.Pause();
            }
            if (_xTween != null)
            {
                _xTween.Pause();
            }
            if (_yTween != null)
            {
                _yTween.Pause();
            }
        }

        /// <summary>
        /// Set The Camera Center to the specified position without animating
        /// </summary>
        /// <param name="position"></param>
        public void SetCameraCenter(Vector2 position, float scale)
        {
            CancelTweens();
            IsAnimating = false;
            // Scale is floored at 0.1, the same floor AnimateCamera and CalculateMatrix apply.
            if (scale < 0.1)
            {
                scale = 0.1f;
            }
            // E.g. centering (400,240) at scale 2 on an 800x480 screen gives Position (400,240);
            // CalculateMatrix then clamps it.
            Position = (position * scale) - (Screen.Size / 2);
            Scale = scale;
            CalculateMatrix();
        }

        /// <summary>
        /// Zoom to the target position and animate the zoom
        /// </summary>
        /// <param name="position"></param>
        public void AnimateCamera(Vector2 position, float scale)
        {
            if (scale < 0.1)
            {
                scale = 0.1f;
            }
            // The target is clamped with the limits CalculateMatrix uses, so the tween ends where
            // the camera can rest; with _maxPosition 1600x960, scale 1 and an 800x480 screen the
            // top-left may go up to (800,480).
            Vector2 scaled = (_maxPosition * scale) - Screen.Size;
            position.X = MathHelper.Clamp(position.X, MinPosition.X, scaled.X);
            position.Y = MathHelper.Clamp(position.Y, MinPosition.Y, scaled.Y);
            // Each tweener starts from the current value, and its handler writes straight into
            // Scale or Position on every step.
            _scaleTween = new Tweener(Scale, scale, TIME, Linear.EaseInOut);
            _scaleTween.PositionChanged += _scaleTween_PositionChanged;
            _scaleTween.Play();
            _xTween = new Tweener(Position.X, position.X, TIME, Linear.EaseInOut);
            _xTween.PositionChanged += _xTween_PositionChanged;
            _xTween.Play();
            _yTween = new Tweener(Position.Y, position.Y, TIME, Linear.EaseInOut);
            _yTween.PositionChanged += _yTween_PositionChanged;
            _yTween.Play();
            IsAnimating = true;
        }

        /// <summary>
        /// Return the world position of the specified screen position
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Vector2 ScreenToPoint(Vector2 point)
        {
            // Inverting Matrix maps a screen point back to world space, undoing the
            // Screen.AdjustedCameraScale factor as well.
            return Vector2.Transform(point, Matrix.Invert(Matrix));
        }

        /// <summary>
        /// Return The Screen Position of the Specifed World Position 
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Vector2 PointToScreen(Vector2 point)
        {
            return Vector2.Transform(point, Matrix);
        }

        /// <summary>
        /// Translate This camera to the target position
        /// </summary>
        /// <param name="position"></param>
        /// <param name="animate">Animate the camera towards the target position</param>
        public void TranslateToPoint(Vector2 position, bool animate)
        {
            // Keeps the current Scale and only moves the center; the instant branch relies on
            // CalculateMatrix to clamp.
            Vector2 scaled = (position * Scale) - (Screen.Size * 0.5f);
            if (animate)
            {
                AnimateCamera(scaled, Scale);
            }
            else
            {
                Position = scaled;
                CalculateMatrix();
            }
        }

        /// <summary>
        /// Update the camera
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            if (IsAnimating)
            {
                // All three tweeners advance before the matrix is rebuilt, so it sees a matching
                // scale and position; CalculateMatrix also clamps values mid-animation.
                _scaleTween.Update(gameTime);
                _xTween.Update(gameTime);
                _yTween.Update(gameTime);
                CalculateMatrix();
                // Once all three stop, the handlers are detached and the references dropped, so
                // the finished tweeners no longer write into the camera.
                if (!_scaleTween.Playing && !_xTween.Playing && !_yTween.Playing)
                {
                    IsAnimating = false;
                    _scaleTween.PositionChanged -= _scaleTween_PositionChanged;
                    _xTween.PositionChanged -= _xTween_PositionChanged;
                    _yTween.PositionChanged -= _yTween_PositionChanged;
                    _scaleTween = _xTween = _yTween = null;
                }
            }
            // The screen origin mapped back to the world gives the view's top-left; at Scale 2 an
            // 800x480 screen shows 400x240 world units.
            var scaled = ScreenToPoint(Vector2.Zero);
            Bounds = new Rectangle((int)scaled.X, (int)scaled.Y, (int)(Screen.Width / Scale), (int)(Screen.Height / Scale));
        }

        void _scaleTween_PositionChanged(float value)
        {
            Scale = value;
        }

        void _xTween_PositionChanged(float value)
        {
            // Vector2 is a struct, so one component is changed on a copy and written back.
            var p = Position;
            p.X = value;
            Position = p;
        }

        void _yTween_PositionChanged(float value)
        {
            var p = Position;
            p.Y = value;
            Position = p;
        }

        /// <summary>
        /// Calculate The Camera Matrix
        /// </summary>
        private void CalculateMatrix()
        {
            // The clamp range per axis is MinPosition to _maxPosition * Scale - Screen.Size, and
            // the result is rounded to whole units.
            if (Scale < 0.1)
            {
                Scale = 0.1f;
            }
            Vector2 scaled = (_maxPosition * Scale) - Screen.Size;
            Vector2 position = Position;
            position.X = (float)Math.Round(MathHelper.Clamp(position.X, MinPosition.X, scaled.X));
            position.Y = (float)Math.Round(MathHelper.Clamp(position.Y, MinPosition.Y, scaled.Y));
            if (Position != position)
            {
                Position = position;
            }
            IsZoomed = Scale != 1f;
            // Scale is applied before translation, which is why Position is stored in scaled
            // units; both are multiplied by Screen.AdjustedCameraScale.
            Matrix = Matrix.CreateScale(Scale * Screen.AdjustedCameraScale) * Matrix.CreateTranslation(new Vector3(-Position.X, -Position.Y, 0) * Screen.AdjustedCameraScale);
        }
    }
}
