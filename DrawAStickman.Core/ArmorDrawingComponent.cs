/*
 * Turns a completed drawing into armor that a player can wear and lose. When it completes, new
 * armor publishes a "tryarmor" event, while merged armor records its offset from its owner through
 * OnPickup. From then on, every Update moves the armor with the owner and bends its corners by the
 * owner's distortion. Hit starts a timed invulnerability window and a longer red flash, and
 * UpdateCounters ends the window. AddArmor folds another armor drawing into this one by realigning
 * strokes, size and event bounds, while SplitDrawing does the reverse and spawns one completed
 * armor per separate stroke group.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
    public class ArmorDrawingComponent : DrawingComponent
    {
        /// <summary>
        /// Milliseconds of invulnerability left after a hit; CounterOff marks that no window is
        /// active.
        /// </summary>
        public float AegisCounter = CounterOff;
        /// <summary>
        /// Length in milliseconds of the invulnerability window started by Hit.
        /// </summary>
        public int AegisValue = 1000;
        /// <summary>
        /// Extra milliseconds the damage flash lasts beyond the invulnerability window; a hit
        /// landing in that gap destroys the armor.
        /// </summary>
        public int VulnerableTime = 750;
        /// <summary>
        /// Position of the armor relative to Owner.Location, set by OnPickup and reapplied on every
        /// Update.
        /// </summary>
        public Vector2 WornOffset;
        /// <summary>
        /// Corners of the armor box relative to the owner, passed through the owner's distortion in
        /// Update.
        /// </summary>
        private Vector2 _relativeTopLeft;
        private Vector2 _relativeTopRight;
        private Vector2 _relativeBottomLeft;
        private Vector2 _relativeBottomRight;
        public PlayerComponent Owner;
        /// <summary>
        /// True until this drawing has been merged by AddArmor; decides whether OnComplete
        /// publishes TryArmor or attaches at once.
        /// </summary>
        public bool NewArmor;

        public const string TryArmor = "tryarmor";

        /// <summary>
        /// Starts as new armor with a grey default color and listens for "explode" messages.
        /// </summary>
        public ArmorDrawingComponent(Game game) : base(game)
        {
            Messenger.Subscribe<EventMessage>("explode", OnExplodeMessage);
            DefaultColor = Color.FromNonPremultiplied(160, 160, 160, 255);
            NewArmor = true;
        }

        public override void Update(GameTime gameTime)
        {
            // Only finished armor with an owner follows a player; unowned or unfinished drawings
            // keep their own position.
            if (Completed && Owner != null)
            {
                var l = Owner.Location + WornOffset;
                X = l.X;
                Y = l.Y;

                // Each delta is how far the owner's distortion moves one corner of the armor box.
                var tl = Owner.Distortion.Distort(_relativeTopLeft) - _relativeTopLeft;
                var tr = Owner.Distortion.Distort(_relativeTopRight) - _relativeTopRight;
                var bl = Owner.Distortion.Distort(_relativeBottomLeft) - _relativeBottomLeft;
                var br = Owner.Distortion.Distort(_relativeBottomRight) - _relativeBottomRight;
                // Turns the deltas into corner positions given as percentages of this drawing's
                // size, where 0 and 100 are the undistorted edges; e.g. Width 40, Height 30 and a
                // top-right delta of (2, -4) give TopRight (105, -13.3).
                _distortion.TopLeft = new Vector2(tl.X / Width * 100, tl.Y / Height * 100);
                _distortion.TopRight = new Vector2((1 + tr.X / Width) * 100, tr.Y / Height * 100);
                _distortion.BottomLeft = new Vector2(bl.X / Width * 100, (1 + bl.Y / Height) * 100);
                _distortion.BottomRight = new Vector2((1 + br.X / Width) * 100, (1 + br.Y / Height) * 100);

                // Takes the owner's depth so the armor sorts together with the wearer.
                DepthPoint = Owner.DepthPoint;
            }
            base.Update(gameTime);
        }
        public override void UpdateCounters(GameTime gameTime)
        {
            base.UpdateCounters(gameTime);
            var e = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            // Counts down while positive; on the first update after it stops being positive, it is
            // reset to CounterOff and OnAegisOff is raised.
            if (AegisCounter > 0)
            {
                AegisCounter -= e;
            }
            else if (AegisCounter != CounterOff)
            {
                AegisCounter = CounterOff;
                OnAegisOff();
            }
        }
        /// <summary>
        /// Hook for subclasses, called when the invulnerability window ends; empty here.
        /// </summary>
        public virtual void OnAegisOff()
        {
        }
        public override void Complete()
        {
            // The guard spends the Armor power-up only on the first completion of this instance.
            if (!Completed)
            {
                GameDataManager.UsePowerUp(PowerUp.Armor);
                base.Complete();
            }
        }
        protected override void OnComplete()
        {
            base.OnComplete();
         
            _deathSound = "keybreak";
            // New armor announces itself through the global TryArmor event; merged armor attaches
            // straight to its current Owner, which must already be set.
            if (NewArmor)
            {
                PublishGlobalEvent(TryArmor, TryArmor);
            }
            else
            {
                OnPickup();
            }
        }
        public override void SplitDrawing()
        {
            // Splits the strokes with DrawingUtility.SplitNodes at a threshold scaled by
            // Screen.Scale; the first group stays with this instance.
            var newNodes = DrawingUtility.SplitNodes(Nodes, (int)(4 * Screen.Scale));
            if (newNodes.Count > 1)
            {
                Nodes = newNodes[0];
                WasSplit = true;
                for (var i = 1; i < newNodes.Count; i++)
                {
                    // Each further non-empty group becomes a separate armor that shares the same
                    // Drawing, is put in its default state, completed and announced with an
                    // "addnewdrawing" event; being new armor, its Complete call uses a power-up
                    // and its OnComplete publishes TryArmor like any fresh drawing.
                    var drawing = new ArmorDrawingComponent(Game) { Drawing = Drawing, Nodes = newNodes[i] };
                    if (drawing.Nodes.Count > 0)
                    {
                        drawing.SetState(drawing.Drawing.States.FirstOrDefault(s => s.Name == Default));
                        drawing.WasSplit = true;
                        drawing.Complete();
                        Messenger.Publish("drawing", new GlobalMessage(drawing, new Json.GlobalEvent { Name = "addnewdrawing", Type = "drawing" }));
                    }
                }
            }
        }

        /// <summary>
        /// Needs Owner set. Example: owner at (200, 300), armor at (180, 250), Width 40, Height 30
        /// give WornOffset (-20, -50) and corners (-20, -50), (20, -50), (-20, -20), (20, -20).
        /// </summary>
        public void OnPickup()
        {
            WornOffset = Location - Owner.Location;
            _relativeTopLeft = WornOffset;
            _relativeTopRight = new Vector2(WornOffset.X + Width, WornOffset.Y);
            _relativeBottomLeft = new Vector2(WornOffset.X, WornOffset.Y + Height);
            _relativeBottomRight = new Vector2(WornOffset.X + Width, WornOffset.Y + Height);
        }
        public void Hit()
        {
            // Ignored while the armor is already dying or still invulnerable.
            if (DeathType != DeathType.None || AegisCounter > 0)
            {
                return;
            }

            // A hit after invulnerability has lapsed, but while the flash is still running,
            // destroys the armor. Otherwise, with the defaults, the hit starts 1000 ms of
            // invulnerability and a 1750 ms flash, leaving a 750 ms span in which the next hit is
            // fatal.
            if (FlashCounter > 0)
            {
                StartDeath(DeathType.ItemUsedUp, Electrocute);
            }
            else
            {
                AegisCounter = AegisValue;
                FlashCounter = AegisValue + VulnerableTime;
                FlashColor = Colors.DamageRed;
            }
        }
        /// <summary>
        /// Destroys the armor outright with the electrocute animation over 1000 ms and no wait,
        /// bypassing the aegis checks in Hit.
        /// </summary>
        public void Scrap()
        {
            StartDeath(DeathType.Generic, Electrocute, 1000, 0);
        }
        public override void StartDeath(DeathType deathType, Action animation, float duration, float animationWait)
        {
            base.StartDeath(deathType, animation, duration, animationWait);
        }
        /// <summary>
        /// Detaches from the owner before dying; with Owner cleared, Update stops tracking the
        /// player.
        /// </summary>
        public override void Kill()
        {
            if (Owner != null)
            {
                Owner.DropArmor();
            }
            Owner = null;
            base.Kill();
        }

        /// <summary>
        /// Merges another armor's strokes and event bounds into this one and keeps the top-left at
        /// the smaller of the two X and Y positions. Nodes here and newArmor.EventBounds must both
        /// be non-empty, since First throws otherwise. It ends by re-recording offsets through
        /// OnPickup, so Owner must be set.
        /// </summary>
        public void AddArmor(ArmorDrawingComponent newArmor)
        {
            // align the position
            // check the new x and y
            Boolean xChanged = false;
            var leftOffset = 0f;
            Boolean yChanged = false;
            var downOffset = 0f;
            // Bounds tracking is seeded from the first point of the first stroke, read before any
            // shift is applied.
            var newTopLeft = Nodes.First().First();
            var topLeft = new Vector2(newTopLeft.X, newTopLeft.Y);
            var bottomRight = new Vector2(newTopLeft.X, newTopLeft.Y);
            // Example: this X 100 and newArmor X 80 give leftOffset 20, X becomes 80 and this
            // drawing's points shift right by 20; with newArmor X 130, leftOffset is 30 and only
            // the new points shift right by 30.
            if (newArmor.X < X)
            {
                leftOffset = X - newArmor.X;
                X = newArmor.X;
                xChanged = true;
            }
            else
            {
                leftOffset = newArmor.X - X;
            }

            if (newArmor.Y < Y)
            {
                downOffset = Y - newArmor.Y;
                Y = newArmor.Y;
                yChanged = true;
            }
            else
            {
                downOffset = newArmor.Y - Y;
            }
            
            // now we have our delta x and ys, we can move the current nodes
            for (var i = 0; i < Nodes.Count; i++)
            {
                var ni = Nodes[i];
                for (var j = 0; j < ni.Count; j++)
                {
                    var p = ni[j];
                    // x
                    if (xChanged)
                    {
                        p.X += leftOffset;
                    }

                    // y
                    if (yChanged)
                    {
                        p.Y += downOffset;
                    }

                    // X Bounds
                    if (p.X < topLeft.X)
                    {
                        topLeft.X = p.X;
                    }
                    else if (p.X > bottomRight.X)
                    {
                        bottomRight.X = p.X;
                    }

                    // Y bounds
                    if (p.Y < topLeft.Y)
                    {
                        topLeft.Y = p.Y;
                    }
                    else if (p.Y > bottomRight.Y)
                    {
                        bottomRight.Y = p.Y;
                    }

                    // Vector2 is a struct, so the shifted copy must be written back into the list.
                    ni[j] = p;
                }
            }
            
            // now add the newArmor nodes ontop of it
            foreach (var newNodes in newArmor.Nodes)
            {
                // Each incoming stroke is appended as its own stroke so it stays separate from the
                // existing ones.
                Nodes.Add(new List<Vector2>());
                foreach (var n in newNodes)
                {
                    var newPoint = n;

                    // no need to do the opposite like the previous pass
                    // because the new element is already positioned correctly
                    // in respect to the elder one
                    if (!xChanged)
                    {
                        newPoint.X += leftOffset;
                    }

                    if (!yChanged)
                    {
                        newPoint.Y += downOffset;
                    }

                    // X Bounds
                    if (newPoint.X < topLeft.X)
                    {
                        topLeft.X = newPoint.X;
                    }
                    else if (newPoint.X > bottomRight.X)
                    {
                        bottomRight.X = newPoint.X;
                    }

                    // Y bounds
                    if (newPoint.Y < topLeft.Y)
                    {
                        topLeft.Y = newPoint.Y;
                    }
                    else if (newPoint.Y > bottomRight.Y)
                    {
                        bottomRight.Y = newPoint.Y;
                    }
                    Nodes.Last().Add(newPoint);
                }
            }
            
            // update width and height
            Width = bottomRight.X - topLeft.X;
            Height = bottomRight.Y - topLeft.Y;

            // make sure to reset the new _distortion's bounds
            _distortion.Bounds = Bounds;
            // With Width and Height now the spans of the tracked minimum and maximum coordinates,
            // drawing and common bounds are rebuilt at the origin with the merged size.
            DrawingBounds = new RectangleF(0, 0, Bounds.Width, Bounds.Height);
            CommonBounds = new Rectangle(0, 0, (int)DrawingBounds.Width, (int)DrawingBounds.Height);

            // Finally, deal with EventBounds
            // Move down the existing EventBounds by the left and down offsets
            for (var i = 0; i < EventBounds.Count; i++)
            {
                var existingEventBounds = EventBounds[i];
                if (xChanged)
                {
                    // Offsets are truncated to int because event bounds are integer rectangles.
                    existingEventBounds.X += (int)leftOffset;
                }
                if (yChanged)
                {
                    existingEventBounds.Y += (int)downOffset;
                }
                EventBounds[i] = existingEventBounds;
            }

            // Only the first event bound of newArmor is taken, shifted by whichever offsets were
            // not applied to this drawing.
            var newEventBounds = newArmor.EventBounds.First(); // Get the new eventbound (ours has already been adjusted)
            if (!xChanged)
            {
                newEventBounds.X += (int)leftOffset;
            }
            if (!yChanged)
            {
                newEventBounds.Y += (int)downOffset;
            }

            // Now just pop the new eventbounds into this existing list of eventbounds
            EventBounds.Add(newEventBounds);

            // Marks this as merged armor, so a later OnComplete attaches via OnPickup instead of
            // publishing TryArmor.
            NewArmor = false;
            WasSplit = true;
            OnPickup();
        }
    }
}
