/*
 * Turns frame numbers into side effects on a target component. IncrementFrame applies loop rules
 * from Element, or from Drawing when Element's rule does not take over, jumping back to LoopTo
 * when LoopIndex is reached. OnFrameChanged looks up the current frame in each optional table —
 * keyframes, collision layers, depth points, translations, camera states, sounds and global events
 * — and applies what it finds to Target, its collision bounds and camera, audio or the message
 * hub. Every table may be null and nothing changes without a Target; owners such as
 * ElementStateComponent and EventComponent fill the tables before the counter runs.
 */
using System.Collections.Generic;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
    public class FrameCounter : BaseCounter
    {
        private readonly ContentLoader _content;
        private readonly IMessengerHub _messenger;
        public Dictionary<int, Frame> Frames;
        public Dictionary<int, Frame> DepthPoints;
        public Dictionary<int, Frame> Translations;
        public Dictionary<int, Frame> CameraStates;
        /// <summary>
        /// One frame table per collision layer; layer i drives Target.CollisionBounds[i].
        /// </summary>
        public List<Dictionary<int, Frame>> CollisionFrames;
        public Dictionary<int, Sound> Sounds;

        public Dictionary<int, GlobalEvent> GlobalEvents;
        public BaseGameComponent Target;
        public Element Element;
        public Drawing Drawing;

        public FrameCounter(Game game) : base(game) 
        {
            _content = game.Services.GetService<ContentLoader>();
            _messenger = game.Services.GetService<IMessengerHub>();
        }

        /// <summary>
        /// Example: LoopIndex 30, LoopTo 10, LoopCount 2. Reaching 30 jumps to 10 with
        /// CurrentIteration 1, then again with 2; the third time the frame stays at 30 and counting
        /// carries on past it.
        /// </summary>
        protected override void IncrementFrame()
        {
            base.IncrementFrame();
            if (Element != null)
            {
                if (Element.LoopIndex == Frame)
                {
                    if (Element.LoopTo.HasValue)
                    {
                        // A null or zero LoopCount loops forever and never advances
                        // CurrentIteration.
                        if (!Element.LoopCount.HasValue || Element.LoopCount == 0)
                        {
                            Frame = Element.LoopTo.Value;
                            return;
                        }
                        if (CurrentIteration < Element.LoopCount)
                        {
                            Frame = Element.LoopTo.Value;
                            CurrentIteration++;
                        }
                        // Returning here, even once iterations run out, keeps Drawing's loop rule
                        // from being consulted in that step.
                        return;
                    }
                }
            }

            // Same rules for a Drawing; it shares CurrentIteration with Element's loop.
            if (Drawing != null)
            {
                if (Drawing.LoopIndex == Frame)
                {
                    if (Drawing.LoopTo.HasValue)
                    {
                        if (!Drawing.LoopCount.HasValue || Drawing.LoopCount == 0)
                        {
                            Frame = Drawing.LoopTo.Value;
                            return;
                        }
                        if (CurrentIteration < Drawing.LoopCount)
                        {
                            Frame = Drawing.LoopTo.Value;
                            CurrentIteration++;
                        }
                    }
                }
            }
        }

        protected override void OnFrameChanged()
        {
            if (Target != null)
            {
                Frame frame;
                // Each keyframe field is applied only when present, so a frame can change just
                // Alpha and leave position and size as they were.
                if (Frames != null && Frames.TryGetValue(Frame, out frame))
                {
                    if (frame.Active.HasValue)
                    {
                        Target.Active = frame.Active.Value;
                    }
                    if (frame.Alpha.HasValue)
                    {
                        Target.Alpha = frame.Alpha.Value;
                    }
                    if (frame.Width.HasValue)
                    {
                        Target.Width = frame.Width.Value;
                    }
                    if (frame.Height.HasValue)
                    {
                        Target.Height = frame.Height.Value;
                    }
                    if (frame.X.HasValue)
                    {
                        Target.X = frame.X.Value;
                    }
                    if (frame.Y.HasValue)
                    {
                        Target.Y = frame.Y.Value;
                    }
                    if (frame.Rotate.HasValue)
                    {
                        Target.Rotate = frame.Rotate.Value;
                    }
                }

                // Fires on every frame change while Target is Active, not only when Active turns
                // on.
                if (Target.Active)
                {
                    var eventComponent = Target as EventComponent;
                    if (eventComponent != null)
                    {
                        eventComponent.FireEvent();
                    }
                }

                if (CollisionFrames != null)
                {
                    // When the layer count differs, the list is emptied and refilled with fresh
                    // bounds, discarding earlier values before each layer writes its own.
                    if (Target.CollisionBounds.Count != CollisionFrames.Count)
                    {
                        Target.CollisionBounds.Clear();
                        while (Target.CollisionBounds.Count < CollisionFrames.Count)
                        {
                            Target.CollisionBounds.Add(new CollisionBound());
                        }
                    }
                    for (int i = 0; i < CollisionFrames.Count; i++)
                    {
                        var collisionFrame = CollisionFrames[i];
                        if (collisionFrame.TryGetValue(Frame, out frame))
                        {
                            var collisionBound = Target.CollisionBounds[i];
                            if (frame.Active.HasValue)
                            {
                                collisionBound.Active = frame.Active.Value;
                            }
                            if (frame.X.HasValue)
                            {
                                collisionBound.X = frame.X.Value;
                            }
                            if (frame.Y.HasValue)
                            {
                                collisionBound.Y = frame.Y.Value;
                            }
                            if (frame.Width.HasValue)
                            {
                                collisionBound.Width = frame.Width.Value;
                            }
                            if (frame.Height.HasValue)
                            {
                                collisionBound.Height = frame.Height.Value;
                            }
                            if (Element != null)
                            {
                                collisionBound.Element = Element;
                            }
                            // Storing the bound back keeps the change even if CollisionBound is a
                            // value type, whose local copy would otherwise be lost.
                            Target.CollisionBounds[i] = collisionBound;
                        }
                    }
                }

                // Depth is Target.Y plus the Y offset scaled by ScaleY. Example: Target.Y 200,
                // offset 50, ScaleY 0.5 gives DepthPoint 225 and DepthPointOffset 25; without an
                // Element the offset is unscaled.
                if (DepthPoints != null && DepthPoints.TryGetValue(Frame, out frame) && frame.Y.HasValue)
                {
                    if (Element != null)
                    {
                        Element.DepthPointOffset = frame.Y.Value * (Element.ScaleY ?? 0f);
                        Target.DepthPoint = Target.Y + frame.Y.Value * (Element.ScaleY ?? 0);
                    }
                    else
                    {
                        Target.DepthPoint = Target.Y + frame.Y.Value;
                    }
                }

                // Translations add to the current position, so each time a loop replays this frame
                // the target moves again.
                if (Translations != null && Translations.TryGetValue(Frame, out frame))
                {
                    if (frame.TranslateX.HasValue)
                    {
                        if (Element != null)
                        {
                            Target.X += frame.TranslateX.Value * (Element.ScaleX ?? 0);
                        }
                        else
                        {
                            Target.X += frame.TranslateX.Value;
                        }
                    }
                    if (frame.TranslateY.HasValue)
                    {
                        if (Element != null)
                        {
                            Target.Y += frame.TranslateY.Value * (Element.ScaleY ?? 0);
                        }
                        else
                        {
                            Target.Y += frame.TranslateY.Value;
                        }
                    }
                }

                if (CameraStates != null && CameraStates.TryGetValue(Frame, out frame))
                {
                    // Active true releases the camera from the stickman and false locks it back.
                    if (frame.Active.HasValue)
                    {
                        if (frame.Active.Value)
                        {
                            Target.Camera.LockToStickman = false;
                        }
                        else
                        {
                            Target.Camera.LockToStickman = true;
                        }
                    }
                    // A new center is applied only when X, Y and Scale are all given and the
                    // camera is unlocked, including by the lock just set above.
                    if (frame.X.HasValue && frame.Y.HasValue && frame.Scale.HasValue && !Target.Camera.LockToStickman)
                    {
                        Target.Camera.SetCameraCenter(new Vector2(frame.X.Value, frame.Y.Value), frame.Scale.Value);
                    }
                }

                Sound sound;
                if (Sounds != null && Sounds.TryGetValue(Frame, out sound))
                {
                    // The sound is loaded each time its frame is hit and played only when the game
                    // is not muted; a missing file is logged instead.
                    var soundEffect = _content.LoadSound(sound.File);
                    if (soundEffect != null)
                    {
                        if (!GameDataManager.GameData.Muted)
                        {
                            soundEffect.Play();
                        }
                    }
                    else
                    {
                        Logger.Log(sound.File + " Not Found!");
                    }
                }

                GlobalEvent globalEvent;
                // A Drawing and an Element each get their own message, so with both set two
                // messages go out; with neither, one message with no source object is published.
                if (GlobalEvents != null && GlobalEvents.TryGetValue(Frame, out globalEvent))
                {
                    if (Drawing != null)
                    {
                        _messenger.Publish(globalEvent.Type, new GlobalMessage(this, globalEvent, Drawing));
                    }
                    if (Element != null)
                    {
                        _messenger.Publish(globalEvent.Type, new GlobalMessage(this, globalEvent, Element));
                    }
                    else if (Drawing == null)
                    {
                        _messenger.Publish(globalEvent.Type, new GlobalMessage(this, globalEvent));
                    }
                }
            }
        }
    }
}
