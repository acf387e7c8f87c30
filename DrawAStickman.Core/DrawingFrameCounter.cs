/*
 * Runs a drawing's keyframe animation on top of the base frame counter. Each frame step may jump
 * back according to the Drawing's loop settings. Each frame change applies the matching
 * DrawingFrame's alpha, translation and corner values to Target, can request Target's deletion or
 * pin a stickman foot, and publishes any GlobalEvent keyed to that frame. Nothing is applied while
 * Target is null, and Frames must be set whenever Target is.
 */
using Microsoft.Xna.Framework;
using DrawAStickman.Core.Json;
using System;
using System.Collections.Generic;

namespace DrawAStickman.Core
{
	public class DrawingFrameCounter : BaseCounter
	{
		private readonly IMessengerHub _messenger;

		/// <summary>
		/// Keyed by frame number; frames without an entry leave Target untouched.
		/// </summary>
		public Dictionary<int, DrawingFrame> Frames;
		public Drawing Drawing;
		public DrawingComponent Target;
		public Dictionary<int, GlobalEvent> GlobalEvents;

		public DrawingFrameCounter(Game game) : base(game)
		{
			_messenger = game.Services.GetService<IMessengerHub>();
		}

		override protected void IncrementFrame()
		{
			base.IncrementFrame();

			if (Drawing != null)
			{
				// At LoopIndex a missing or zero LoopCount loops forever; otherwise it jumps back
				// while CurrentIteration is below LoopCount, incrementing it each time, and then
				// plays on past LoopIndex.
				if (Drawing.LoopIndex == Frame && Drawing.LoopTo.HasValue)
				{
					if (!Drawing.LoopCount.HasValue || Drawing.LoopCount == 0)
					{
						Frame = Drawing.LoopTo.Value;
					}
					else if (CurrentIteration < Drawing.LoopCount.Value)
					{
						Frame = Drawing.LoopTo.Value;
						CurrentIteration++;
					}
				}
			}
		} 

		override protected void OnFrameChanged()
		{
			if (Target != null)
			{
				DrawingFrame drawingFrame;
				GlobalEvent globalEvent;

				if (Frames.TryGetValue(Frame, out drawingFrame))
				{
					if (drawingFrame.Alpha.HasValue)
					{
						Target.Alpha = drawingFrame.Alpha.Value;
					}

					if (drawingFrame.TranslateX.HasValue)
					{
						// Translation is scaled by the target's size and added to its current
						// position, so successive frames accumulate.
						Target.X += (drawingFrame.TranslateX.Value / 100) * Target.Width;
					}

					if (drawingFrame.TranslateY.HasValue)
					{
						Target.Y += (drawingFrame.TranslateY.Value / 100) * Target.Height;
					}

					// Corner values go straight into the target's Distortion; corners left unset
					// keep their current values.
					if (drawingFrame.TopLeftX.HasValue)
					{
						Target.Distortion.TopLeft.X = drawingFrame.TopLeftX.Value;
					}

					if (drawingFrame.TopLeftY.HasValue)
					{
						Target.Distortion.TopLeft.Y = drawingFrame.TopLeftY.Value;
					}			
				
					if (drawingFrame.TopRightX.HasValue)
					{
						Target.Distortion.TopRight.X = drawingFrame.TopRightX.Value;
					}

					if (drawingFrame.TopRightY.HasValue)
					{
						Target.Distortion.TopRight.Y = drawingFrame.TopRightY.Value;
					}			
				
					if (drawingFrame.BottomLeftX.HasValue)
					{
						Target.Distortion.BottomLeft.X = drawingFrame.BottomLeftX.Value;
					}

					if (drawingFrame.BottomLeftY.HasValue)
					{
						Target.Distortion.BottomLeft.Y = drawingFrame.BottomLeftY.Value;
					}			
				
					if (drawingFrame.BottomRightX.HasValue)
					{
						Target.Distortion.BottomRight.X = drawingFrame.BottomRightX.Value;
					}

					if (drawingFrame.BottomRightY.HasValue)
					{
						Target.Distortion.BottomRight.Y = drawingFrame.BottomRightY.Value;
					}

                    // Deletion is only requested by message; the rest of this frame's settings
                    // still apply.
                    if (drawingFrame.Delete == true)
                    {
                        _messenger.Publish<DeleteDrawingMessage>(String.Empty, new DeleteDrawingMessage(this, Target));
                    }

                    // Only stickman targets with a known foot position get locked, so that foot
                    // stays put while the corners change; other names are ignored.
                    if (!String.IsNullOrEmpty(drawingFrame.LockPoint))
                    {
                        StickmanComponent stickman = Target as StickmanComponent;
                        if (stickman != null)
                        {
                            if (drawingFrame.LockPoint == "leftfoot")
                            {
                                if (stickman.LeftFoot.HasValue)
                                    stickman.Distortion.Lock(stickman.LeftFoot);
                            }
                            else if (drawingFrame.LockPoint == "rightfoot")
                            {
                                if (stickman.RightFoot.HasValue)
                                    stickman.Distortion.Lock(stickman.RightFoot);
                            }
                        }
                    }
				}

				// Events fire even for frames without a DrawingFrame entry, on the event's Type
				// channel, and carry Drawing when one is set.
				if (GlobalEvents != null && GlobalEvents.TryGetValue(Frame, out globalEvent))
				{
					if (Drawing != null)
					{
						 _messenger.Publish<GlobalMessage>(globalEvent.Type, new GlobalMessage(this, globalEvent, Drawing));
					}
					else
					{
						_messenger.Publish<GlobalMessage>(globalEvent.Type, new GlobalMessage(this, globalEvent));
					}
				}
			}
		}
	}
}
