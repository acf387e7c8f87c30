/*
 * Resolves overlaps each frame between the stickman, movable elements, other elements and plain
 * level rectangles by pushing objects apart on X and then on Y. Update first refreshes every
 * element's collision bounds. It then tests the stickman against all elements and level
 * rectangles. Last, it tests movable elements against each other and, if one moved or was pushed,
 * against the other elements and the level rectangles. Separation reads the deltas, check
 * positions and swept hulls that CollisionBound.UpdateData stores. It resolves only overlaps no
 * deeper than this frame's motion plus a small margin, and calls the Hit callbacks before moving
 * anything.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
namespace DrawAStickman.Core
{
    /// <summary>
    /// Collision Manager
    /// </summary>
    public class CollisionManager : GameComponent
    {
        #region Constants
        /// <summary>
        /// Slack added to the frame's movement when deciding whether an overlap is shallow enough
        /// to resolve; deeper overlaps are ignored.
        /// </summary>
        private const float _collisionOffset = 4f;
        #endregion

        #region Fields
        public PlayerComponent Stickman;
        /// <summary>
        /// Never tested against each other, only against the stickman and the movable elements.
        /// </summary>
        public List<ElementComponent> Elements;
        /// <summary>
        /// Tested pairwise with each other, then against Elements and LevelCollisionBounds when
        /// moved or pushed.
        /// </summary>
        public List<ElementComponent> MovableElements;
        /// <summary>
        /// Plain rectangles with no component of their own, handled by SimpleCollide.
        /// </summary>
        public List<RectangleF> LevelCollisionBounds;
        public BaseDrawableGameComponent genericComponent;
        #endregion

        #region Constructors
        public CollisionManager(Game game)
            : base(game)
        {
            // A single non-moving component that SimpleSeparateX and SimpleSeparateY resize to
            // each level rectangle, so the Hit callbacks always receive a component.
            genericComponent = new BaseDrawableGameComponent(game);
            genericComponent.Moves = false;
        }
        #endregion

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Both lists are refreshed before any test, so every hull reflects this frame's
            // positions.
            foreach (var element in Elements)
            {
                element.UpdateCollisionBounds();
            }
            foreach (var element in MovableElements)
            {
                element.UpdateCollisionBounds();
            }

            // The stickman is resolved only once completed and not ignoring collision, and before
            // the movable elements settle their own contacts.
            if (Stickman != null && Stickman.Completed && !Stickman.IgnoreAllCollision)
            {
                Stickman.UpdateCollisionBounds();
                // IsTouching is reset to None at the start of the stickman's pass each frame.
                Stickman.IsTouching = BoundsEdge.None;
                if (Elements != null)
                {
                    foreach (var element in Elements)
                    {
                        Collide(Stickman, element);
                    }
                }
                if (MovableElements != null)
                {
                    foreach (var element in MovableElements)
                    {
                        Collide(Stickman, element);
                    }
                }
                // Level rectangles come last for the stickman, after the element pushes, and are
                // skipped when it ignores level bounds.
                if (LevelCollisionBounds != null && !Stickman.IgnoreLevelBounds)
                {
                    foreach (var rect in LevelCollisionBounds)
                    {
                        SimpleCollide(Stickman, rect);
                    }
                }
            }
            if (MovableElements != null)
            {
                // The inner loop starts at i + 1, so each pair is tested once and no element is
                // tested against itself; element2's IgnoreAllCollision is checked inside Collide.
                for (int i = 0; i < MovableElements.Count; i++)
                {
                    var element1 = MovableElements[i];
                    if (element1.CollisionBounds.Count > 0 && !element1.IgnoreAllCollision && !element1.SkipCollision)
                    {
                        // dirty is true when the element moved since the last frame or was pushed
                        // by another movable element; only then is it tested against Elements and
                        // the level rectangles.
                        var dirty = element1.LastX != element1.X || element1.LastY != element1.Y;
                        for (var j = i + 1; j < MovableElements.Count; j++)
                        {
                            var element2 = MovableElements[j];
                            if (!element2.SkipCollision && Collide(element1, element2))
                            {
                                dirty = true;
                            }
                        }
                        if (dirty)
                        {
                            if (Elements != null)
                            {
                                foreach (var element in Elements)
                                {
                                    Collide(element1, element);
                                }
                            }
                            if (LevelCollisionBounds != null && !element1.IgnoreLevelBounds)
                            {
                                foreach (var rect in LevelCollisionBounds)
                                {
                                    SimpleCollide(element1, rect);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Perform collision separation between an object and a simple rectangle
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        private bool SimpleCollide(BaseDrawableGameComponent object1, RectangleF rectangle)
        {
            // Rectangles never move, so an object that doesn't move, or that ignores all collision
            // or level bounds, is never separated from them.
            if (!object1.Moves || object1.IgnoreAllCollision || object1.IgnoreLevelBounds)
            {
                return false;
            }
            var hit = false;
            foreach (var object1CollBound in object1.CollisionBounds)
            {
                if (object1CollBound.Active)
                {
                    if (SimpleSeparateX(object1, object1CollBound, rectangle))
                    {
                        hit = true;
                    }
                    if (SimpleSeparateY(object1, object1CollBound, rectangle))
                    {
                        hit = true;
                    }
                }
            }
            return hit;
        }

        /// <summary>
        /// Perform X Axis seperation between an object and a simple rectangle
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object1ColBounds"></param>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        private bool SimpleSeparateX(BaseDrawableGameComponent object1, CollisionBound object1ColBounds, RectangleF rectangle)
        {
            var overlap = 0f;
            // With no horizontal movement there is nothing to separate on X against a fixed
            // rectangle.
            if (object1ColBounds.XDelta != 0)
            {
                // The shared component takes the rectangle's place and size for HitRight or
                // HitLeft, paired with a bound that carries only the rectangle's size.
                genericComponent.X = rectangle.X;
                genericComponent.Y = rectangle.Y;
                genericComponent.Width = rectangle.Width;
                genericComponent.Height = rectangle.Height;
                if (object1ColBounds.XHull.IntersectsWith(rectangle))
                {
                    // Moving right by 3 gives maxOverlap 7: a bound with HorizontalColX 95 and
                    // width 10 against a rectangle at X 100 overlaps by 5, so the object moves
                    // back 5 to touch it; with the rectangle at 90 the overlap of 15 is ignored.
                    var maxOverlap = object1ColBounds.XDeltaAbs + _collisionOffset;
                    if (object1ColBounds.XDelta > 0)
                    {
                        overlap = object1ColBounds.HorizontalColX + object1ColBounds.Width - rectangle.X;
                        if (overlap > maxOverlap)
                        {
                            overlap = 0;
                        }
                        else
                        {
                            object1.HitRight(genericComponent, new CollisionBound() { Width = genericComponent.Width, Height = genericComponent.Height });
                        }
                    }
                    else
                    {
                        // Moving left, the overlap is the left edge minus the rectangle's right
                        // edge, which is negative, so subtracting it pushes the object right.
                        overlap = object1ColBounds.HorizontalColX - rectangle.Right;
                        if (-overlap > maxOverlap)
                        {
                            overlap = 0;
                        }
                        else
                        {
                            object1.HitLeft(genericComponent, new CollisionBound() { Width = genericComponent.Width, Height = genericComponent.Height });
                        }
                    }
                }
            }
            if (overlap != 0)
            {
                object1.X -= overlap;
                // Bounds are refreshed right after the move, so the Y pass and later tests use the
                // new position.
                object1.UpdateCollisionBounds();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Perform Y Axis seperation between an object and a simple rectangle
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object1ColBounds"></param>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        private bool SimpleSeparateY(BaseDrawableGameComponent object1, CollisionBound object1ColBounds, RectangleF rectangle)
        {
            var overlap = 0f;
            // Unlike SimpleSeparateX, the push direction comes from the object's Y minus LastY,
            // while the gate below uses the bound's YDelta.
            var yDelta = (object1.Y - object1.LastY);
            if (object1ColBounds.YDelta != 0)
            {
                genericComponent.X = rectangle.X;
                genericComponent.Y = rectangle.Y;
                genericComponent.Width = rectangle.Width;
                genericComponent.Height = rectangle.Height;
                if (object1ColBounds.YHull.IntersectsWith(rectangle))
                {
                    var maxOverlap = object1ColBounds.YDeltaAbs + _collisionOffset;
                    if (yDelta > 0)
                    {
                        // Moving down, the bound's bottom edge minus the rectangle's top gives a
                        // positive overlap that moves the object up.
                        overlap = object1ColBounds.VerticalColY + object1ColBounds.Height - rectangle.Y;
                        if (overlap > maxOverlap)
                        {
                            overlap = 0;
                        }
                        else
                        {
                            object1.HitBottom(genericComponent, new CollisionBound() { Width = genericComponent.Width, Height = genericComponent.Height });
                        }
                    }
                    else
                    {
                        overlap = object1ColBounds.VerticalColY - rectangle.Bottom;
                        if (-overlap > maxOverlap)
                        {
                            overlap = 0;
                        }
                        else
                        {
                            object1.HitTop(genericComponent, new CollisionBound() { Width = genericComponent.Width, Height = genericComponent.Height });
                        }
                    }
                }
            }
            if (overlap != 0)
            {
                object1.Y -= overlap;
                object1.UpdateCollisionBounds();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Perform Collision seperation between 2 objects
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object2"></param>
        /// <returns></returns>
        public static bool Collide(BaseDrawableGameComponent object1, BaseDrawableGameComponent object2)
        {
            // Exits early for an object against itself, for two non-moving objects, or when either
            // ignores all collision.
            if (object1 == object2)
            {
                return false;
            }
            if (!object1.Moves && !object2.Moves)
            {
                return false;
            }
            if (object1.IgnoreAllCollision || object2.IgnoreAllCollision)
            {
                return false;
            }
            var hit = false;
            for (var i = 0; i < object1.CollisionBounds.Count; i++)
            {
                var object1CollBound = object1.CollisionBounds[i];
                if (object1CollBound.Active)
                {
                    for (var j = 0; j < object2.CollisionBounds.Count; j++)
                    {
                        var object2CollBound = object2.CollisionBounds[j];
                        if (object2CollBound.Active)
                        {
                            // X is separated before Y for each pair of active bounds, so SeparateY
                            // runs after SeparateX has moved the objects and called
                            // UpdateCollisionBounds.
                            if (SeparateX(object1, object1CollBound, object2, object2CollBound))
                            {
                                hit = true;
                            }
                            if (SeparateY(object1, object1CollBound, object2, object2CollBound))
                            {
                                hit = true;
                            }
                        }
                    }
                }
            }
            return hit;
        }

        /// <summary>
        /// Perform X Axis seperation between two objects
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object1ColBounds"></param>
        /// <param name="object2"></param>
        /// <param name="object2ColBounds"></param>
        /// <returns></returns>
        private static bool SeparateX(BaseDrawableGameComponent object1, CollisionBound object1ColBounds, BaseDrawableGameComponent object2, CollisionBound object2ColBounds)
        {
            var overlap = 0f;
            // Equal deltas, including both zero, mean no relative horizontal motion, so nothing is
            // separated on X.
            if (object1ColBounds.XDelta != object2ColBounds.XDelta)
            {
                if (object1ColBounds.XHull.IntersectsWith(object2ColBounds.XHull))
                {
                    // Both objects' motions count toward the limit, since either may have caused
                    // the overlap.
                    var maxOverlap = object1ColBounds.XDeltaAbs + object2ColBounds.XDeltaAbs + _collisionOffset;
                    // The object moving more to the right hits with its right side: object1's
                    // right edge minus object2's left edge gives a positive overlap.
                    if (object1ColBounds.XDelta > object2ColBounds.XDelta)
                    {
                        overlap = object1ColBounds.HorizontalColX + object1ColBounds.Width - object2ColBounds.HorizontalColX;
                        if (overlap > maxOverlap)
                        {
                            overlap = 0;
                        }
                        else
                        {
                            object1.HitRight(object2, object2ColBounds);
                            object2.HitLeft(object1, object1ColBounds);
                        }
                    }
                    else
                    {
                        overlap = object1ColBounds.HorizontalColX - (object2ColBounds.HorizontalColX + object2ColBounds.Width);
                        if (-overlap > maxOverlap)
                        {
                            overlap = 0;
                        }
                        else
                        {
                            object1.HitLeft(object2, object2ColBounds);
                            object2.HitRight(object1, object1ColBounds);
                        }
                    }
                }
            }
            if (overlap != 0)
            {
                // Weight decides who yields: past a difference of 500 the lighter object takes the
                // whole push, otherwise the push is split inversely to weight; with weights 100
                // and 300 and an overlap of 8, object1 moves back 6 and object2 forward 2.
                if (object1.Moves && object2.Moves)
                {
                    var overlapWeight = object1.Weight - object2.Weight;
                    if (overlapWeight < -500)
                    {
                        object1.X -= overlap;
                        object1.UpdateCollisionBounds();
                    }
                    else if (overlapWeight > 500)
                    {
                        object2.X += overlap;
                        object2.UpdateCollisionBounds();
                    }
                    else
                    {
                        var weight = object1.Weight + object2.Weight;
                        object1.X -= overlap * (object2.Weight / weight);
                        object2.X += overlap * (object1.Weight / weight);
                        object1.UpdateCollisionBounds();
                        object2.UpdateCollisionBounds();
                    }
                }
                else if (object1.Moves)
                {
                    // Collide has already rejected the case where neither object moves, so one
                    // side alone takes the full push here.
                    object1.X -= overlap;
                    object1.UpdateCollisionBounds();
                }
                else
                {
                    object2.X += overlap;
                    object2.UpdateCollisionBounds();
                }
                // A true result counts as a push, which in Update marks a movable element dirty.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Perform Y Axis seperation between two objects
        /// </summary>
        /// <param name="object1"></param>
        /// <param name="object1ColBounds"></param>
        /// <param name="object2"></param>
        /// <param name="object2ColBounds"></param>
        /// <returns></returns>
        private static bool SeparateY(BaseDrawableGameComponent object1, CollisionBound object1ColBounds, BaseDrawableGameComponent object2, CollisionBound object2ColBounds)
        {
            var overlap = 0f;
            // The same rules as SeparateX on the vertical axis: equal YDelta skips, and a larger
            // YDelta means object1 meets object2 with its bottom edge.
            if (object1ColBounds.YDelta != object2ColBounds.YDelta)
            {
                if (object1ColBounds.YHull.IntersectsWith(object2ColBounds.YHull))
                {
                    var maxOverlap = object1ColBounds.YDeltaAbs + object2ColBounds.YDeltaAbs + _collisionOffset;
                    if (object1ColBounds.YDelta > object2ColBounds.YDelta)
                    {
                        overlap = object1ColBounds.VerticalColY + object1ColBounds.Height - object2ColBounds.VerticalColY;
                        if (overlap > maxOverlap)
                        {
                            overlap = 0;
                        }
                        else
                        {
                            object1.HitBottom(object2, object2ColBounds);
                            object2.HitTop(object1, object1ColBounds);
                        }
                    }
                    else
                    {
                        overlap = object1ColBounds.VerticalColY - (object2ColBounds.VerticalColY + object2ColBounds.Height);
                        if (-overlap > maxOverlap)
                        {
                            overlap = 0;
                        }
                        else
                        {
                            object1.HitTop(object2, object2ColBounds);
                            object2.HitBottom(object1, object1ColBounds);
                        }
                    }
                }
            }
            if (overlap != 0)
            {
                if (object1.Moves && object2.Moves)
                {
                    // The vertical push follows SeparateX's weight rule, so a much heavier object
                    // stays put while the lighter one absorbs the whole push.
                    var overlapWeight = object1.Weight - object2.Weight;
                    if (overlapWeight < -500)
                    {
                        object1.Y -= overlap;
                        object1.UpdateCollisionBounds();
                    }
                    else if (overlapWeight > 500)
                    {
                        object2.Y += overlap;
                        object2.UpdateCollisionBounds();
                    }
                    else
                    {
                        var weight = object1.Weight + object2.Weight;
                        object1.Y -= overlap * (object2.Weight / weight);
                        object2.Y += overlap * (object1.Weight / weight);
                        object1.UpdateCollisionBounds();
                        object2.UpdateCollisionBounds();
                    }
                }
                else if (object1.Moves)
                {
                    object1.Y -= overlap;
                    object1.UpdateCollisionBounds();
                }
                else
                {
                    object2.Y += overlap;
                    object2.UpdateCollisionBounds();
                }
                return true;
            }
            return false;
        }
    }
}
