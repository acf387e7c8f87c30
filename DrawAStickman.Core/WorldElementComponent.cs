/*
 * A world object driven by per-state AI. Each new state copies its AI type, prefix, speed,
 * perception, path-end behaviour and hit state from the state data. UpdateMovement then dispatches
 * on the AI type to chase, track, follow path points, wander randomly or meander. The movers step
 * along a unit vector scaled by Speed and _elapsed, then pick an animation by appending "up",
 * "down", "left" or "right" to AIPrefix plus "walk" or "path". A tap publishes an "attack" event
 * when the element has a hit state, and item-click messages otherwise.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace DrawAStickman.Core
{
    public class WorldElementComponent : ElementComponent
    {
        //Stickman AI
        public string AIType;
        public string AIPrefix;
        public string OnPathEnd;

        #region Component Variables
        public float Speed;
        /// <summary>
        /// A distance that every stickman-aware AI compares against its distance to the stickman.
        /// </summary>
        public float Perception;
        /// <summary>
        /// Index into Element.PathPoints of the next point to reach; Reset sets it back to 0.
        /// </summary>
        public int CurrentPathPointIndex;

        /// <summary>
        /// Stays set across frames, so a meanderer keeps fleeing until the stickman is farther than
        /// 60% of Perception.
        /// </summary>
        private bool _fleeing;
        private Vector2 _randomDirection;
        /// <summary>
        /// Starts at -1 so the first AIMeander call picks a heading at once. Each new heading then
        /// lasts 6 units of _elapsed.
        /// </summary>
        private float _randomDirectionCounter = -1;
        #endregion

        public string HitState;

        public WorldElementComponent(Game game) : base(game)
        {
        }

        #region Element Methods
        public override void Reset()
        {
            base.Reset();

            CurrentPathPointIndex = 0;
        }

        protected override void ApplyNewState()
        {
            base.ApplyNewState();

            AIType = _stateComponent.State.AIType;
            AIPrefix = _stateComponent.State.AIPrefix;
            // A missing speed or perception becomes 0. With Perception 0 a chaser always heads
            // home, a tracker always follows the trail, and a meanderer never notices the
            // stickman.
            Speed = _stateComponent.State.Speed ?? 0;
            Perception = _stateComponent.State.Perception ?? 0;
            OnPathEnd = _stateComponent.State.OnPathEnd;
            HitState = _stateComponent.State.HitState;            
        }
        #endregion

        #region Component Methods
        public override void Update(GameTime gameTime)
        {
            // Matches by substring, so every "pathPoints" variant and "meander" skip collision,
            // but only while offscreen.
            SkipCollision = !string.IsNullOrEmpty(AIType) && (AIType.Contains("path") || AIType.Contains("meander")) && !IsOnscreen;
            
            base.Update(gameTime);
        }

        public override void UpdateMovement(GameTime gameTime)
        {
            if (!string.IsNullOrEmpty(AIType))
            {
                // Any other AIType leaves the element standing still.
                switch (AIType)
                {
                    case "chase":
                    case "chaseLR":
                        AIChase();
                        break;
                    case "track":
                    case "trackLR":
                        AITrack();
                        break;
                    case "pathPoints":
                    case "pathPointsLR":
                    case "pathPointsStatic":
                        AIPathPoints();
                        break;
                    case "derp":
                        AIRandomMovement();
                        break;
                    case "meander":
                        AIMeander();
                        break;
                }
            }
        }

        public override void UpdateInput(GameTime gameTime)
        {
            base.UpdateInput(gameTime);

            if (!InputManager.InUse && InputManager.AllowAction && InputManager.JustPressed)
            {
                // An element with a hit state reacts only to taps on its own bounds and ignores
                // its item click bounds.
                if (!string.IsNullOrEmpty(HitState))
                {
                    if (Bounds.Contains(InputManager.WorldPosition))
                    {
                        InputManager.InUse = true;

                        PublishGlobalEvent("attack", Element.Name);
                    }
                }
                else
                {
                    // The loop does not stop at a match, so overlapping bounds each publish their
                    // own message.
                    foreach (ItemClickBoundsComponent itemClickBound in _stateComponent.ItemClickBounds)
                    {
                        if (itemClickBound.Bounds.Contains(InputManager.WorldPosition))
                        {
                            InputManager.InUse = true;

                            Messenger.Publish(string.Empty, new ItemClickBoundsMessage(this, itemClickBound));
                        }
                    }
                }
            }
        }
        #endregion

        #region AI Methods
        public void AIChase()
        {
            BaseGameComponent stickMan = GameDataManager.Stickman;
            if (stickMan == null || stickMan.Dead) return;

            Vector2 target = stickMan.Origin;
            
            float distance = Vector2.Distance(Origin, target);

            // For example, with Perception 300 and the stickman 400 away, the element heads for
            // StartPoint (or the zero vector) offset by half its size. It stops once it is within
            // 50 × Screen.Scale of that point.
            if (distance >= Perception)
            {
                target = Element.StartPoint ?? Vector2.Zero;
                target.X += Width * 0.5f;
                target.Y += Height * 0.5f;
                distance = Vector2.Distance(Origin, target);
                if (distance < 50 * Screen.Scale)
                    return;
            }

            string direction = AIPrefix +"walk";
            var orgToTarget = new Vector2();
            orgToTarget.X = (target.X - Origin.X) / distance;
            orgToTarget.Y = (target.Y - Origin.Y) / distance;

            X += orgToTarget.X * Speed * _elapsed;
            Y += orgToTarget.Y * Speed * _elapsed;

            // "chaseLR" only faces left or right. Other types also add "up" or "down" once the
            // vertical part passes ±0.1, so the direction (0.6, -0.8) gives AIPrefix +
            // "walkupright".
            if (AIType != "chaseLR")
            {
                if (orgToTarget.Y < -0.1)
                    direction += "up";
                else if (orgToTarget.Y > 0.1)
                    direction += "down";
            }

            if (target.X < Origin.X)
                direction += "left";
            else
                direction += "right";

            SetState(direction, false);
        }

        public void AIRandomMovement()
        {
            // Picks a new heading when none is set yet, or on about 3 frames in 100. The heading
            // is a whole degree converted to radians. No state is set, so the animation does not
            // change.
            if (_randomDirection == Vector2.Zero || GameDataManager.Random.Next(0,100) < 3)
            {
                var randDeg = GameDataManager.Random.Next(0, 360) * (MathHelper.Pi / 180);
                _randomDirection.X = (float)Math.Cos(randDeg);
                _randomDirection.Y = (float)Math.Sin(randDeg);
            }

            X += _randomDirection.X * Speed * _elapsed;
            Y += _randomDirection.Y * Speed * _elapsed;
        }

        public void AIMeander()
        {
            // Offscreen meanderers neither move nor change state.
            if (!IsOnscreen)
                return;

            var target = new Vector2();
            BaseDrawableGameComponent closestTarget = null;
            float targetDist = 0;

            if (GameDataManager.Stickman != null)
            {
                float dist = Vector2.Distance(Origin, GameDataManager.Stickman.Origin);

                if (dist < Perception)
                {
                    closestTarget = GameDataManager.Stickman;
                    targetDist = dist;
                }
            }

            if (_randomDirectionCounter > 0)
                _randomDirectionCounter -= _elapsed;
            else
            {
                var rad = GameDataManager.Random.Next(0, 360) * (MathHelper.Pi / 180);
                _randomDirection.X = (float)Math.Cos(rad);
                _randomDirection.Y = (float)Math.Sin(rad);
                _randomDirectionCounter = 6;
            }

            float speed = Speed;

            // Take d as the distance to a stickman within Perception, and Perception as 200. At d
            // 150 (over half) the element wanders at 65% speed. At d 80 it walks toward the
            // stickman. At d 40 (under a quarter) it flees if the stickman moved last frame, and
            // otherwise hangs out facing it. While fleeing it runs at 175% speed.
            if (closestTarget == null)
            {
                speed *= 0.65f;
                target = _randomDirection;
                _fleeing = false;
            }
            else
            {
                Vector2 orgToTarget = new Vector2();
                orgToTarget.X = (closestTarget.Origin.X - Origin.X) / targetDist;
                orgToTarget.Y = (closestTarget.Origin.Y - Origin.Y) / targetDist;

                if (_fleeing)
                {
                    if (targetDist > Perception * 0.6f)
                    {
                        // The target stays zero on this frame, so the element stands still and
                        // faces right.
                        _fleeing = false;
                    }
                    else
                    {
                        speed *= 1.75f;
                        target = -orgToTarget;
                    }
                }
                else if (targetDist > Perception*0.5f)
                {
                    speed *= 0.65f;
                    target = _randomDirection;
                }
                else if (targetDist < Perception*0.25f)
                {
                    // Movement is judged only by LastX and LastY differing from X and Y.
                    if (closestTarget.LastX != closestTarget.X || closestTarget.LastY != closestTarget.Y)
                    {
                        _fleeing = true;
                        target = -orgToTarget;
                    }
                    else
                    {
                        if (Origin.X < closestTarget.Origin.X)
                            SetState("hangoutright", false);
                        else
                            SetState("hangoutleft", false);

                        return;
                    }
                }
                else
                    target = orgToTarget;
            }
            X += target.X * speed * _elapsed;
            Y += target.Y * speed * _elapsed;

            string direction = AIPrefix + "walk";
            // Facing depends only on the sign of the horizontal part, and zero counts as right.
            if (target.X < 0)
                direction += "left";
            else
                direction += "right";

            SetState(direction, false);
        }

        public void AIPathPoints()
        {
            // Past the last point, or with no points, the element enters "default", loops to index
            // 0 when OnPathEnd is "loop", or otherwise enters the state OnPathEnd names. After a
            // loop it starts moving on the next frame.
            if (Element.PathPoints == null || CurrentPathPointIndex >= Element.PathPoints.Count)
            {
                if (string.IsNullOrEmpty(OnPathEnd))
                    SetState("default", false);
                else if (OnPathEnd == "loop")
                    CurrentPathPointIndex = 0;
                else
                    SetState(OnPathEnd, false);
                return;
            }

            PathPoint pathPoint = Element.PathPoints[CurrentPathPointIndex];
            var target = new Vector2(pathPoint.X, pathPoint.Y);

            float distance = Vector2.Distance(Origin, target);

            // A point counts as reached within 20 × Screen.Scale, and the index moves on. If the
            // point names a state, that state takes over without moving this frame. Otherwise the
            // element still steps toward the reached point this frame.
            if (distance < 20 * Screen.Scale)
            {
                CurrentPathPointIndex++;

                if (!string.IsNullOrEmpty(pathPoint.State))
                {
                    SetState(pathPoint.State, false);
                    return;
                }
            }

            string direction = AIPrefix +"path";
            var orgToTarget = new Vector2
            {
                X = (target.X - Origin.X)/distance,
                Y = (target.Y - Origin.Y)/distance
            };

            X += orgToTarget.X*Speed*_elapsed;
            Y += orgToTarget.Y*Speed*_elapsed;

            // "pathPointsStatic" always uses AIPrefix + "path" with no facing suffix, and
            // "pathPointsLR" adds only "left" or "right".
            if (AIType != "pathPointsStatic")
            {
                if (AIType != "pathPointsLR")
                {
                    if (orgToTarget.Y < -0.1)
                        direction += "up";
                    else if (orgToTarget.Y > 0.1)
                        direction += "down";
                }

                if (target.X < Origin.X)
                    direction += "left";
                else
                    direction += "right";
            }

            SetState(direction, false);
        }

        public void AITrack()
        {
            PlayerComponent stickMan = GameDataManager.Stickman;
            if (stickMan == null || stickMan.Dead) return;

            Vector2 target;
            float distance = Vector2.Distance(Origin, stickMan.Origin);
            // Beyond Perception the element follows the stickman's trail. It heads for the first
            // track point and removes it once within 20 × Screen.Scale, so the next point becomes
            // the target. Within Perception, or with an empty trail, it heads straight for the
            // stickman.
            if (distance > Perception)
            {
                if (stickMan.TrackPoints.Count > 0)
                {
                    target = stickMan.TrackPoints.First();
                    float trackPointDist = Vector2.Distance(Origin, target);
                    if (trackPointDist < 20 * Screen.Scale)
                        stickMan.TrackPoints.Remove(target);
                    // The distance has to belong to the target actually chosen, because it
                    // normalizes the movement vector below.
                    distance = trackPointDist;
                }
                else
                {
                    target = stickMan.Origin;
                }
            }
            else
            {
                target = stickMan.Origin;
            }

            string direction = AIPrefix + "walk";
            var orgToTarget = new Vector2();

            orgToTarget.X = (target.X - Origin.X) / distance;
            orgToTarget.Y = (target.Y - Origin.Y) / distance;

            X += orgToTarget.X * Speed * _elapsed;
            Y += orgToTarget.Y * Speed * _elapsed;

            if (AIType != "trackLR")
            {
                if (orgToTarget.Y < -0.1)
                    direction += "up";

                else if (orgToTarget.Y > 0.1)
                    direction += "down";
            }

            if (target.X < Origin.X)
                direction += "left";
            else
                direction += "right";
            SetState(direction, false);
        }

        #region Collision Methods
        public override void HitAny(BaseDrawableGameComponent component, CollisionBound colBound)
        {
            if (AIType == "meander")
                _randomDirection = -_randomDirection;
            
            base.HitAny(component, colBound);
        }
        #endregion
        #endregion
    }
}
