/*
 * Drives the player's stickman figure built from drawn nodes. On completion the drawing may be
 * saved as the stickman or the friend, and the feet, hands and hit rectangle are derived from its
 * shape. Each update either walks it in the direction named by its current state, speeding up from
 * MinimumVelocity to MaxVelocity, or keeps it at a fixed offset from an element it has locked
 * onto, and carries any held item at its hand. Electric, fire and acid hazards kill only on a
 * second hit during the flash period, explosions and urchins kill at once, and Kill records the
 * death type and publishes a game-over state.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DrawAStickman.Core.Json;
//Ported to MonoGame

namespace DrawAStickman.Core
{
	public class StickmanComponent : ColorDrawingComponent
	{
		public const string WalkRight = "walkright";
		public const string WalkLeft = "walkleft";
		public const string WalkDown = "walkdown";
		public const string WalkUp = "walkup";
		public const string WalkLeftUp = "walkupleft";
		public const string WalkLeftDown = "walkdownleft";
		public const string WalkRightUp = "walkupright";
		public const string WalkRightDown = "walkdownright";

		/// <summary>
		/// Set by FindFeet, which orders the feet so LeftFoot has the smaller X.
		/// </summary>
		public Vector2? LeftFoot;
		public Vector2? RightFoot;
		/// <summary>
		/// Absolute point midway between the feet (position plus FootOffset), used as the drop line
		/// for held items and when locking onto elements.
		/// </summary>
		public Vector2? FootPosition;
		public Vector2 FootOffset;
		/// <summary>
		/// Speeds in position units per second and acceleration per second squared, since
		/// CalculateDirection multiplies them by elapsed seconds; FindFeet sets these.
		/// </summary>
		public float Velocity;
        public float MaxVelocity;
		public float MinimumVelocity;
		public float Acceleration;
		public Vector2 HoldHand;
		public Vector2 LeftHand;
		public Vector2 RightHand;
		public HeldDrawingComponent HeldItem;
		public bool FromCheat;
		
		/// <summary>
		/// Milliseconds of invulnerability left after a hit; CounterOff marks it as not running.
		/// </summary>
		public float AegisCounter = CounterOff;
		/// <summary>
		/// Invulnerability lasts half as long as the flash, so CheckHit leaves a 750 ms window in
		/// which a second hit kills.
		/// </summary>
		public int AegisValue = 750;
		public int FlashValue = 1500;
		
		public string[] ouchSounds = new string[] { "stickmanouch1", "stickmanouch2", "stickmanouch3", "stickmanouch4" };
		
		/// <summary>
		/// Hit rectangle relative to the drawing's origin; HitBounds adds the current position,
		/// truncated to whole units.
		/// </summary>
		private Rectangle _hitBounds;
		
		public Rectangle HitBounds
		{
		    get
		    {
		        Rectangle rect = _hitBounds;
		        rect.X += (int)X;
		        rect.Y += (int)Y;
		        
		        return rect;
		    }
		}

		public StickmanComponent(Game game)
			: base(game)
		{
			// These subscriptions are undone in Dispose.
			Messenger.Subscribe<GlobalMessage>("helditem", OnHeldItemMessage);
			Messenger.Subscribe<EventMessage>("urchinpain", OnUrchinPainMessage);
			Messenger.Subscribe<EventMessage>("acid", OnAcidMessage);

			_deathSound = "stickmandeath1";
		}

		protected override void SetupBounds()
		{
			base.SetupBounds();
			
			// These steps read DrawingBounds, so they run after the base setup.
			FindFeet();
			DrawingUtility.FindHands(ref LeftHand, ref RightHand, Nodes, DrawingBounds);
			SetupHitBounds();
		}
		
		private void SetupHitBounds()
		{
			_hitBounds = new Rectangle((int)DrawingBounds.X, (int)DrawingBounds.Y, (int)DrawingBounds.Width, (int)DrawingBounds.Height);

			// Trims a quarter of the width from each side and a sixteenth of the height from top
			// and bottom: a 100 by 160 drawing gives a 50 by 140 rectangle starting 25 right and
			// 10 down.
			int hitWidthOffset = _hitBounds.Width / 4;
			int hitHeightOffset = _hitBounds.Height / 16;
			
			_hitBounds.Width -= (hitWidthOffset * 2);
			_hitBounds.Height -= (hitHeightOffset * 2);

			_hitBounds.X += hitWidthOffset;
			_hitBounds.Y += hitHeightOffset;
		}

		public void SetupForIntro()
		{
			// Clamps each dimension to 100 to 200 scaled units and updates DrawingBounds too, so
			// both stay equal; at scale 1 a width of 80 becomes 100 and 250 becomes 200.
			if (Width < 100 * Screen.Scale)
			{
				DrawingBounds.Width = Width = 100 * Screen.Scale;
			}
			else if (Width > 200 * Screen.Scale)
			{
				DrawingBounds.Width = Width = 200 * Screen.Scale;
			}

			if (Height < 100 * Screen.Scale)
			{
				DrawingBounds.Height = Height = 100 * Screen.Scale;
			}
			else if (Height > 200 * Screen.Scale)
			{
				DrawingBounds.Height = Height = 200 * Screen.Scale;
			}
		}

		public override void Complete()
		{
			base.Complete();
		}

		protected override void OnComplete()
		{
			//Save friend, if necessary.
			if (Drawing.SaveAs != null)
			{
				// SaveAs decides whether the finished drawing replaces the saved stickman, the
				// saved friend, or neither.
				switch (Drawing.SaveAs)
				{
				case TypeStickman:
					//Save the new stickman.
					GameDataManager.StickmanNodes = CopyOfNodes();
					GameDataManager.StickmanColors = CopyOfColors();
					GameDataManager.SaveStickman(Bounds);
					break;
				case TypeStickmanFriend:
					//Save the new friend.
					GameDataManager.FriendNodes = CopyOfNodes();
					GameDataManager.FriendColors = CopyOfColors();
					GameDataManager.SaveFriend();
					break;
				}
			}
			
			// Bounds, feet and hit rectangle are recomputed after saving so the new shape is used.
			SetupBounds();
			
			if (GameDataManager != null)
			{
				if (GameDataManager.CurrentLevel == "introlevel")
				{
					// Only a freshly drawn stickman is resized; one loaded from saved data or
					// rebuilt by ReloadStickman keeps its size.
					if (string.IsNullOrEmpty(Drawing.LoadFrom) && !FromCheat)
					{
						SetupForIntro();
					}
					
					CommonBounds = new Rectangle(0, 0, Bounds.Width, Bounds.Height);
				}
				else if (GameDataManager.CurrentLevel == "redraw_level")
				{
					// Outside an active contest, or with sharing hidden, redrawing returns
					// straight to the previous level.
					if (!StickmanGame.ContestActive || StickmanGame.HideSharing)
					{
						PublishGlobalEvent("level", "previouslevel");
					}
				}
			}

			// Replaces any earlier list with just the common bounds.
			EventBounds = new List<Rectangle>();
			EventBounds.Add(CommonBounds);
		}

		public override void OnLoad()
		{
			base.OnLoad();

			// Refreshed only when feet were already found, so a stickman without feet keeps
			// FootPosition null.
			if (FootPosition.HasValue)
			{
				FootPosition = new Vector2(X + FootOffset.X, Y + FootOffset.Y);
			}
		}

        protected override void SetState(DrawingState state)
        {
            // Any change of state, including the first, restarts at MinimumVelocity, so each new
            // direction speeds up from rest.
            if (CurrentState == null || CurrentState != state)
            {
                Velocity = MinimumVelocity;
            }
            
            base.SetState(state);
        }
        
        public override void UpdateMovement(GameTime gameTime)
        {				
            if (LockToElement == null)
            {
                UpdateWalk(gameTime);
            }
            else if (LockToOffset.HasValue)
            {
                X = LockToElement.X.Value + LockToOffset.Value.X;
                Y = LockToElement.Y.Value + LockToOffset.Value.Y;

                var vect = new Vector2();
                vect.X = X + FootOffset.X;
                vect.Y = Y + FootOffset.Y;
                FootPosition = vect;

                // DepthPoint follows the feet rather than the top of the drawing.
                DepthPoint = vect.Y;
            }

            if (HeldItem != null)
            {
                // The hold point gets the same distortion as the drawing and is then offset by
                // Location, so the item follows the drawn hand.
                HeldItem.CarryTo(_distortion.Distort(HoldHand) + Location);
            }
        }
        
		public override void UpdateCounters(GameTime gameTime)
		{
			base.UpdateCounters(gameTime);

			float elapsed = (float)gameTime.ElapsedGameTime.TotalMilliseconds;

			// Counts down in milliseconds; the first update at or below zero turns it off and
			// calls OnAegisOff once, and CounterOff stops it from firing again.
			if (AegisCounter > 0)
			{
				AegisCounter -= elapsed;
			}
			else if (AegisCounter != CounterOff)
			{
				AegisCounter = CounterOff;
				OnAegisOff();
			}
		}

		/// <summary>
		/// Hook for subclasses, called when invulnerability ends.
		/// </summary>
		public virtual void OnAegisOff()
		{
		}

        public virtual void UpdateWalk(GameTime gameTime)
        {
            _distortion.DistortLocation(Location);
            
            CalculateDirection(gameTime);
            
            var vect = new Vector2();
            vect.X = X + FootOffset.X;
            vect.Y = Y + FootOffset.Y;
            FootPosition = vect;

            DepthPoint = vect.Y;
        }
        
        public override void TraceDrawingProperties()
        {
            base.TraceDrawingProperties();
        }
        
		public virtual void CalculateDirection(GameTime gameTime)
		{
			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
			var angle = new Vector2();

			if (CurrentState == null)
			{
				return;
			}
			switch (CurrentState.Name)
			{
				// Diagonals use 0.5 on each axis, so they cover about 0.71 times the distance of
				// straight walking; an unknown state name leaves the direction zero while speed
				// still builds.
				case WalkUp: angle.X = 0; angle.Y = -1; break;
				case WalkDown: angle.X = 0; angle.Y = 1; break;
				case WalkLeft: angle.X = -1; angle.Y = 0; break;
				case WalkRight: angle.X = 1; angle.Y = 0; break;
				case WalkLeftUp: angle.X = -0.5f; angle.Y = -0.5f; break;
				case WalkLeftDown: angle.X = -0.5f; angle.Y = 0.5f; break;
				case WalkRightUp: angle.X = 0.5f; angle.Y = -0.5f; break;
				case WalkRightDown: angle.X = 0.5f; angle.Y = 0.5f; break;
			}

			// Example at scale 1 with Acceleration 2000 and 60 updates a second: speed grows about
			// 33 per update and reaches about 300 after 9 updates, after which it is held at
			// MaxVelocity.
			if (Velocity < MaxVelocity)
			{
				Velocity += Acceleration * elapsed;
			}
			else
			{
				Velocity = MaxVelocity;
			}

			float dX = angle.X * Velocity * elapsed;
			float dY = angle.Y * Velocity * elapsed;

			X += dX;
			Y += dY;
		}

		protected virtual void FindFeet()
		{
			Vector2 foot1 = DrawingUtility.FindFirstFoot(Nodes);
			Vector2 foot2 = DrawingUtility.FindSecondFoot(foot1, Nodes, DrawingBounds);

			// Sorting by X makes LeftFoot the one further left, whatever order the search returned
			// them in.
			if (foot1.X < foot2.X)
			{
				LeftFoot = foot1;
				RightFoot = foot2;
			}
			else
			{
				LeftFoot = foot2;
				RightFoot = foot1;
			}

			//Make sure there's at least *some* space between the feet.
			float space = RightFoot.Value.X - LeftFoot.Value.X;
			// Pushes both feet outward equally to a scaled gap of 16: feet 10 apart at scale 1
			// move 3 each way.
			if (space < 16 * Screen.Scale)
			{
				float adjust = ((16 * Screen.Scale) - space) / 2;
                    
				LeftFoot = new Vector2(LeftFoot.Value.X - adjust, LeftFoot.Value.Y);
				RightFoot = new Vector2(RightFoot.Value.X + adjust, RightFoot.Value.Y);
			}

			if (LeftFoot.HasValue && RightFoot.HasValue)
			{
				// Midpoint between the feet, relative to the drawing.
				FootOffset = LeftFoot.Value + ((RightFoot.Value - LeftFoot.Value) / 2);
				FootPosition = new Vector2(FootOffset.X + X, FootOffset.Y + Y);
			}

			// Wider drawings move faster: a width of 262 at scale 1 gives a factor of 2, so
			// MaxVelocity 600 and Acceleration 4000 outside the intro.
			float widthVelocity = Width / (131 * Screen.Scale);
			if (GameDataManager != null && GameDataManager.CurrentLevel == "introlevel")
			{
				// In the intro the foot spread is measured against a fixed 131 scaled units
				// instead of the width, and speeds are not scaled by width.
				_counter.Speed = (RightFoot.Value.X - LeftFoot.Value.X) / (131 * Screen.Scale);
                MaxVelocity = 300 * Screen.Scale;
				MinimumVelocity = 0 * Screen.Scale;
				Acceleration = 2000 * Screen.Scale;
			}
			else
			{
				_counter.Speed = (RightFoot.Value.X - LeftFoot.Value.X) / Width;
                MaxVelocity = 300 * Screen.Scale * widthVelocity;
				MinimumVelocity = 0 * Screen.Scale * widthVelocity;
				Acceleration = 2000 * Screen.Scale * widthVelocity;
			}

			// Keeps the counter speed at 0.5 or more before any level-select halving.
			if (_counter.Speed < .5)
			{
				_counter.Speed = 0.5f;
			}

			// The level select halves every speed, including the counter speed.
			if (GameDataManager != null && GameDataManager.CurrentLevel == "levelselect")
			{
    			MaxVelocity *= 0.5f;
				MinimumVelocity *= 0.5f;
				Acceleration *= 0.5f;
				_counter.Speed *= 0.5f;
			}
		}

		public override void Kill()
		{
            // Any held item is dropped at the feet before game over is published.
            DropHeldItem();

			// A friend's death is recorded as Friend unless an urchin caused it.
			if (Type == TypeStickmanFriend && DeathType != DeathType.Urchin)
			{
				GameDataManager.LastDeathType = DeathType.Friend;
			}
			else
			{
				GameDataManager.LastDeathType = DeathType;
			}

			GameDataManager.TrackerData.AttacksSurvived = 0;
			// A friend's death or any urchin death publishes gameovernorevive; all others publish
			// gameover.
			if (Type == TypeStickmanFriend || DeathType == DeathType.Urchin)
			{
				Messenger.Publish("state", new GlobalMessage(this, "gameovernorevive"));
			}
			else
			{
				Messenger.Publish("state", new GlobalMessage(this, "gameover"));
			}

			base.Kill();
		}

		public virtual void DropHeldItem()
		{
			if (HeldItem != null)
			{
				// Needs FootPosition to be set, because reading Value from an empty nullable
				// throws.
				HeldItem.DropTarget = FootPosition.Value.Y - HeldItem.Height;
				HeldItem.HoldState = HoldState.OnGround;
				HeldItem.Holder = null;
				HeldItem = null;
			}
		}

		protected void ReloadStickman()
		{
			// Marks the reload so OnComplete skips the intro resize.
			FromCheat = true;

			// The position is kept so the reloaded drawing starts where the old one stood.
			float oldX = X;
			float oldY = Y;
			CropNodes();
			Drawing.StartX = oldX;
			Drawing.StartY = oldY;

			// Reloads from saved data only when it differs from the current nodes, calling the
			// save first and then copying the saved colors and nodes in.
			if (Drawing.Type == TypeStickman && GameDataManager.StickmanNodes != Nodes)
			{
				GameDataManager.SaveStickman(Bounds);
				CopyFromColors(GameDataManager.StickmanColors);
				CopyFromNodes(GameDataManager.StickmanNodes);
			}
			else if (Drawing.Type == TypeStickmanFriend && GameDataManager.FriendNodes != Nodes)
			{
				GameDataManager.SaveFriend();
				CopyFromColors(GameDataManager.FriendColors);
				CopyFromNodes(GameDataManager.FriendNodes);
			}
			else
			{
			    // Otherwise rebuilds a minimal X shape from two six-point lines, (0,0) to (5,5)
			    // and (5,0) to (0,5), and completes it.
			    Nodes.Clear();
			    var pointsList1 = new List<Vector2>();
                var pointsList2 = new List<Vector2>();
                for (int i = 0; i < 6; i++)
                {
                    pointsList1.Add(new Vector2(i, i));
                    pointsList2.Add(new Vector2(5 - i, i));
                }
                Nodes.Add(pointsList1);
                Nodes.Add(pointsList2);
				Completed = false;
				Complete();
				
				// Colors are rebuilt after Complete, one default color per node list.
				LineColors.Clear();
                for (int i = 0; i < Nodes.Count; i++)
                {
                    LineColors.Add(DefaultColor);
                }
                
				OnLoad();
			}
		}

        protected override void OnElectricMessage(EventMessage message)
        {
            // Electric hits use the trimmed hit rectangle and the two-hit rule of CheckHit.
            CheckHit(HitBounds, message.Bounds, DeathType.Electric, Electrocute, Color.Yellow);
        }
        
        protected override void OnExplodeMessage(EventMessage message)
        {
            // Explosions skip the invulnerability and flash checks and kill on the first overlap.
            if (DeathType == DeathType.None)
            {
                if (HitBounds.Intersects(message.Bounds))
                {
                    StartDeath(DeathType.Explode, Explode);
                }
            }
        }
        
        protected override void OnFireMessage(EventMessage message)
        {
            if (DeathType != DeathType.None || AegisCounter > 0)
            {
                return;
            }
            
            Rectangle checkBounds = HitBounds;
            Rectangle attackRectangle = message.Bounds;
            
            // Fire from a source that is not a drawing is shrunk to half its width and height
            // around its centre: a 100-wide blast becomes 50 wide, starting 25 further right.
            if (message.Event.Type == TypeFire && !(message.Sender is DrawingComponent))
            {
                var subtract = attackRectangle.Width / 2;
                var subtract2 = attackRectangle.Height / 2;
                attackRectangle.Width -= subtract;
                attackRectangle.X += subtract / 2;
                attackRectangle.Height -= subtract2;
                attackRectangle.Y += subtract2 / 2;
            }
            else if (message.Event.Type == TypeLava)
            {
                // Lava tests the whole common bounds at the current position, not the trimmed hit
                // rectangle.
                checkBounds = CommonBounds;
                checkBounds.X += (int)X;
                checkBounds.Y += (int)Y;
            }

            CheckHit(checkBounds, attackRectangle, DeathType.Fire, Burn, Colors.DamageRed);
        }

		protected virtual void OnHeldItemMessage(GlobalMessage message)
		{
			if (message.Sender is HeldDrawingComponent)
			{
				HeldDrawingComponent held = message.Sender as HeldDrawingComponent;
				if (message.Event.Name == "tryhold")
				{
					// Only the friend picks up an axe, and only in the axeready state while the
					// axe overlaps it.
					if (Type == TypeStickmanFriend && held.Type == TypeAxe && CurrentState.Name == "axeready")
					{
						if (held.Bounds.Intersects(Bounds))
						{
							HoldHand = RightHand;
							// HoldPoint is the right hand's position relative to the axe's origin.
							var holdpoint = HoldHand + Location;
							holdpoint.X -= held.X;
							holdpoint.Y -= held.Y;
							held.HoldPoint = holdpoint;
							held.HoldState = HoldState.Carried;
							// A different item already held is dropped first.
							if (HeldItem != null && HeldItem != held)
							{
								DropHeldItem();
							}
							HeldItem = held;
							HeldItem.Holder = this;
							HeldItem.Facing = Direction.Right;

							held.SetState("friendchop");
							SetState("chop");

							Messenger.Publish("state", new GlobalMessage(this, "robotarmrelease"));
						}
					}
				}
			}
		}

		protected override void OnLockDrawing(GlobalMessage message)
		{
			if (Enabled)
			{
				Element element = message.Element;
				// Locks only when the message names this drawing's type and no lock exists yet.
				if (message.Event.Name == Drawing.Type && LockToElement == null)
				{
				    if (element.Bounds != null && FootPosition != null)
				    {
                        // The bridge element locks wherever the feet are; any other element needs
                        // the feet inside its bounds.
                        if (element.Name == "boss_zarpbridge" || Extensions.Contains(element.Bounds.Value, FootPosition.Value))
                        {
                            LockToElement = element;
                            // UpdateMovement reapplies this offset each frame so the stickman
                            // follows the element.
                            LockToOffset = new Vector2(X - element.X.GetValueOrDefault(), Y - element.Y.GetValueOrDefault());
                            if (element.Type == "raft")
                            {
							    SetState("stickmanonraft");
                            }
                        }
				    }
				}
			}
		}

		protected void OnAcidMessage(EventMessage message)
		{
            // Acid tests the common bounds at the current position and counts as a generic death
            // with a fall.
            Rectangle checkBounds = CommonBounds;
            checkBounds.X += (int)X;
            checkBounds.Y += (int)Y;
            CheckHit(checkBounds, message.Bounds, DeathType.Generic, Fall, Color.Green);
		}
		
        protected void OnUrchinPainMessage(EventMessage message)
        {
			// Urchins check the full Bounds, ignore invulnerability and kill on first contact.
			if (DeathType == DeathType.None)
			{
				if (Bounds.Intersects(message.Bounds))
				{
					StartDeath(DeathType.Urchin, Fall);
				}
			}
        }
        
		protected virtual void CheckHit(Rectangle CheckRectangle, Rectangle AttackRectangle, DeathType NewDeathType, Action DeathAnimation, Color NewFlashColor)
		{
			// No effect while dying, while invulnerable, or in a state marked invincible.
			if (DeathType != DeathType.None || AegisCounter > 0 || (CurrentState != null && CurrentState.Invincible))
			{
				return;
			}

			if (CheckRectangle.Intersects(AttackRectangle))
			{
				// With the default values, a first hit starts 750 ms of invulnerability and a 1500
				// ms flash, and a hit lands again only between those two times, where it kills.
				if (FlashCounter > 0)
				{
					StartDeath(NewDeathType, DeathAnimation);
				}
				else
				{
					AegisCounter = AegisValue;
					FlashCounter = FlashValue;
					FlashColor = NewFlashColor;
					// The upper bound of Random.Next is exclusive, so any of the four sounds can
					// play.
					PlaySound(ouchSounds[GameDataManager.Random.Next(0, ouchSounds.Length)]);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			Messenger.Unsubscribe<GlobalMessage>("helditem", OnHeldItemMessage);
			Messenger.Unsubscribe<EventMessage>("urchinpain", OnUrchinPainMessage);
			Messenger.Unsubscribe<EventMessage>("acid", OnAcidMessage);
		}
	}
}
