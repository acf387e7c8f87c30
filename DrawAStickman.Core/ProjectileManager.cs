/*
 * Fires pooled projectiles in answer to "snowball" messages. For each message it takes the first
 * projectile in ProjectileElements whose element type matches the event type and whose state is
 * "available". It places that projectile at the sender's ProjectileOrigin and shoots it at the
 * stickman or in one of four fixed directions named by the event. When no projectile is free, the
 * message has no effect. The constructor leaves ProjectileElements null, so it must be filled
 * before the first message arrives.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
    public class ProjectileManager : GameComponent
    {
        private readonly IMessengerHub _messenger;

        public GameDataManager GameDataManager;
        public List<ProjectileElement> ProjectileElements;

        public ProjectileManager(Game game) : base(game)
        {
            _messenger = game.Services.GetService<IMessengerHub>();
            GameDataManager = game.Services.GetService<GameDataManager>();

            // The handler stays registered until Dispose removes it.
            _messenger.Subscribe<GlobalMessage>("snowball", OnProjectileMessage);
        }

        #region ProjectileManager Methods
        public void OnProjectileMessage(GlobalMessage message)
        {
            if (message.Element != null)
            {
                var projectileOrigin = message.Element.ProjectileOrigin;

                if (projectileOrigin != null)
                {
                    Vector2 projOrigin = projectileOrigin.Value;
                    ProjectileElement projectile = null;

                    foreach (ProjectileElement element in ProjectileElements)
                    {
                        // Projectiles with no current state are skipped. Only the first match is
                        // used, so pool order decides which projectile fires.
                        if (element.Element.Type == message.Event.Type && element.CurrentState != null && element.CurrentState.Name == ProjectileElement.Available)
                        {
                            projectile = element;
                            break;
                        }
                    }

                    if (projectile != null)
                    {
                        // The position is set before shooting because ShootAtTarget measures its
                        // direction from the projectile's Origin.
                        projectile.X = projOrigin.X;
                        projectile.Y = projOrigin.Y;

                        switch (message.Event.Name)
                        {
                            case "stickman":
                                // The projectile aims at where the stickman is now and does not
                                // follow it afterwards. With no stickman, the projectile is moved
                                // but stays "available".
                                BaseGameComponent stickman = GameDataManager.Stickman;

                                if (stickman != null)
                                    projectile.ShootAtTarget(stickman.Origin);
                                break;
                            case "up":
                                projectile.Shoot(new Vector2(0, -1));
                                break;
                            case "down":
                                projectile.Shoot(new Vector2(0, 1));
                                break;
                            case "left":
                                projectile.Shoot(new Vector2(-1, 0));
                                break;
                            case "right":
                                projectile.Shoot(new Vector2(1, 0));
                                // An unknown event name leaves the projectile moved to the origin
                                // but not fired.
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            _messenger.Unsubscribe<GlobalMessage>("snowball", OnProjectileMessage);

            base.Dispose(disposing);
        }
    }
}
