/*
 * A pooled projectile. Its state goes to "fired" when it is shot and to "hit" when it collides.
 * While fired it moves along _direction at Speed. Once its lifespan countdown has run out and it
 * is offscreen, it goes back to "available" so ProjectileManager can pick it again.
 */
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
    public class ProjectileElement : ElementComponent
    {
        public const string Available = "available";
        public const string Fired = "fired";
        public const string Hit = "hit";

        private const float _lifeSpan = 10.0f;
        private Vector2 _direction;
        private float _lifeSpanCounter;

        public float Speed;

        public ProjectileElement(Game game) : base(game)
        {
        }

        #region ProjectileElement Methods
        protected override void LoadContent()
        {
            base.LoadContent();

            SetState(Available, false);
        }

        public override void Update(GameTime gameTime)
        {
            // Until the countdown ends the projectile is never recycled, even when offscreen.
            // After that, any offscreen projectile, including one in the "hit" state, is reset to
            // "available".
            if (_lifeSpanCounter > 0)
                _lifeSpanCounter -= _elapsed;
            else
            {
                if (!IsOnscreen)
                    SetState(Available, false);
            }
                base.Update(gameTime);
        }

        public override void UpdateMovement(GameTime gameTime)
        {
            if (CurrentState.Name == Fired)
            {
                X += _direction.X * Speed * _elapsed;
                Y += _direction.Y * Speed * _elapsed;
            }
        }

        protected override void ApplyNewState()
        {
            base.ApplyNewState();

            // A state speed below 100, or a missing one, is raised to 100.
            Speed = _stateComponent.State.Speed ?? 0;

            if (Speed < 100)
                Speed = 100;
        }

        public void Shoot(Vector2 direction)
        {
            // The vector is used as given, so a non-unit direction scales the travel speed.
            _direction = direction;
            _lifeSpanCounter = _lifeSpan;

            SetState(Fired, false);
        }

        public void ShootAtTarget(Vector2 target)
        {
            float distance = Vector2.Distance(Origin, target);

            // Divides by the distance to get a unit direction. If the target sits exactly on
            // Origin, the distance is 0 and both components come out as NaN.
            _direction.X = (target.X - Origin.X) / distance;
            _direction.Y = (target.Y - Origin.Y) / distance;

            _lifeSpanCounter = _lifeSpan;

            SetState(Fired, false);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {            
            base.Dispose(disposing);
        }

        public override void HitAny(BaseDrawableGameComponent component, CollisionBound colBound)
        {
            // Leaving "fired" stops UpdateMovement, so the projectile stays where it hit.
            SetState("hit", false);
            
            base.HitAny(component, colBound);
        }
    }
}
