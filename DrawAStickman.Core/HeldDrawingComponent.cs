/*
 * Handles a completed drawing that the stickman can pick up, carry and use up. After completion it
 * asks to be held when it has no hold point, falls under gravity to DropTarget and reacts to taps
 * through HoldState. A "pickup" item message finds its grip node, faces it away from the holder
 * and assigns a hand; CarryTo then places that node on the given point. Each use darkens the tint,
 * and the third use starts an item-used-up death; other deaths and kills make the holder drop it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
	/// <summary>
	/// Pick-up progress. Update moves Default to Clicked on a tap and Clicked to OnGround on a tap
	/// elsewhere; OnItemMessage sets Carried.
	/// </summary>
	public enum HoldState
	{
		Default,
		Clicked,
		OnGround,
		Carried
	}
	
	public class HeldDrawingComponent : DrawingComponent
	{
		/// <summary>
		/// Event name that OnComplete publishes on the HeldItemMessage channel when the drawing has
		/// no hold point.
		/// </summary>
		public const string TryHold = "tryhold";
		public const string HeldItemMessage = "helditem";
		public HoldState HoldState;
		public StickmanComponent Holder;
		/// <summary>
		/// Drawing-local node used as the grip. It is cleared by rotation and vertical flips so
		/// that it is found again, and mirrored by horizontal flips.
		/// </summary>
		public Vector2? HoldPoint;
		/// <summary>
		/// Use count, which drives the tint; _maxUses is 3.
		/// </summary>
		private int _currentUses;
		private int _maxUses;
		public Direction Facing;
		public bool Usable;
		/// <summary>
		/// Y value to fall to; null means the drawing is not falling.
		/// </summary>
		public float? DropTarget;
		public float Velocity;
		public float Acceleration;
		public HeldDrawingComponent(Game game)
			:base(game)
		{
			// Subscribed for the object's whole life and removed in Dispose.
			Messenger.Subscribe<GlobalMessage>("item", OnItemMessage);
			_maxUses = 3;
			_currentUses = 0;
		}

		protected override void OnFireMessage (EventMessage message)
		{
			if (message.Sender is DrawingComponent && DeathType == DeathType.None)
			{
				if (Bounds.Intersects(message.Bounds))
				{
					StartDeath(DeathType.Fire, Burn);
				}
			}
		}
		
		/// <summary>
		/// Keeps an existing hold point. Otherwise it first flips the drawing to face right, then
		/// takes the node nearest a grip target set by type. For an axe of 100x80 the target is
		/// (25,60).
		/// </summary>
		public void FindHoldPoint ()
		{
			Velocity = 0;
			if (!HoldPoint.HasValue)
			{
				if (Facing == Direction.Left)
				{
					FlipDrawingHorizontal();
				}
				Vector2 baseHoldPoint;
				switch (Drawing.Type)
				{
					case TypeAxe:
						baseHoldPoint = new Vector2(Width * 0.25f, Height * 0.75f);
						break;
					case TypeKey:
						baseHoldPoint = new Vector2(Width * 0.125f, Height * 0.5f);
						break;
					default:
						baseHoldPoint = new Vector2(Width * 0.5f, Height * 0.5f);
						break;
				}
				foreach (List<Vector2> polyNode in Nodes)
				{
					foreach (Vector2 node in polyNode)
					{
						// The first node seeds the search; ties keep the earlier node because the
						// comparison is strict.
						if (!HoldPoint.HasValue)
						{
							HoldPoint = node;
						}
						float baseDistance = Vector2.Distance(HoldPoint.Value, baseHoldPoint);
						float nodeDistance = Vector2.Distance(node, baseHoldPoint);
						if (nodeDistance < baseDistance)
						{
							HoldPoint = node;
						}
					}
				}
			}
			
		}
		
		/// <summary>
		/// Moves the drawing so its grip point, rotated about the drawing's center by Rotate, lands
		/// on carryPoint. A pivot of (10,20) and a carryPoint of (300,400) give X=290 and Y=380.
		/// </summary>
		public void CarryTo (Vector2 carryPoint)
		{
			if (HoldPoint.HasValue && HoldState == HoldState.Carried)
			{
				Vector2 pivot = new Vector2(HoldPoint.Value.X, HoldPoint.Value.Y);
				if (Rotate != 0)
				{
					Vector2 drawingCenter = new Vector2(Bounds.Width * 0.5f, Bounds.Height * 0.5f);
					pivot = GeometryUtility.RotatePoint(pivot, drawingCenter, Rotate);
				}
				X = carryPoint.X - pivot.X;
				Y = carryPoint.Y - pivot.Y;
				// Takes the holder's depth so it sorts with the stickman.
				DepthPoint = Holder.DepthPoint;
			}
		}
		
		public override void Update (GameTime gameTime)
		{
			base.Update(gameTime);
			if (Completed)
			{
				// Velocity grows by Acceleration * dt and is added to Y each frame as a
				// displacement. Falling stops once Y reaches DropTarget, so the last step can pass
				// it. Drawings dying as used up do not fall.
				if (DropTarget != null && DeathType != DeathType.ItemUsedUp)
				{
					float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
					//Gravity Kicks in
					Velocity += Acceleration * elapsedTime;
					if (Y < DropTarget)
					{
						Y += Velocity;
					}
					else
					{
						DropTarget = null;
						Velocity = 0f;
					}
				}
				// A tap on the item, while the stickman is not using an item, claims the input and
				// marks it clicked. A tap elsewhere while clicked sets it on the ground.
				if (!InputManager.InUse && InputManager.AllowAction && InputManager.JustPressed)
				{
					if (Bounds.Contains(InputManager.WorldPosition) && GameDataManager.Stickman != null && !GameDataManager.Stickman.UsingItem)
					{
						InputManager.InUse = true;
						if (HoldState == HoldState.Default)
						{
							HoldState = HoldState.Clicked;
						}
					}
					else if (HoldState == HoldState.Clicked)
					{
						HoldState = HoldState.OnGround;
					}
				}
				if (HoldState != HoldState.Carried)
				{
					// A drawing that is not carried takes the maximum depth.
					DepthPoint = float.MaxValue;
				}
			}
		}
		
		public override void SetDrawColor ()
		{
			DrawColor = DefaultColor;
			// The tint darkens with each use; zero uses, or more than three, keep the default. The
			// clicked red and then the flash color override it, and alpha is applied last.
			switch (_currentUses)
			{
				case 1:
					DrawColor = new Color(210, 210, 190);
					break;
				case 2:
					DrawColor = new Color(190, 150, 140);
					break;
				case 3:
					DrawColor = new Color(150, 100, 90);
					break;
			}
			if (HoldState == HoldState.Clicked)
			{
				DrawColor = Color.Red;
			}
			if (DrawFlash)
			{
				DrawColor = FlashColor;
			}
			DrawColor = DrawColor.ApplyAlpha(Alpha);
		}
		
		public override void Complete ()
		{
			DropTarget = null;
			Usable = true;
			base.Complete ();
		}
		
		protected override void OnComplete ()
		{
			base.OnComplete ();
			// Gravity scales with the screen, at 500 * Scale.
			Acceleration = 500f * Screen.Scale;
			Velocity = 0;
			if (!HoldPoint.HasValue)
			{
				Messenger.Publish<GlobalMessage>(HeldItemMessage, new GlobalMessage(this, new GlobalEvent{Name = TryHold, Type = HeldItemMessage}));
			}
			if (Type == TypeKey)
			{
				_deathSound = "keybreak";
			}
			else if (Type == TypeAxe)
			{
				_deathSound = "woodbreak1";
			}
			// Facing is set away from the stickman: a stickman to the right gives Left.
			if (GameDataManager.Stickman != null && GameDataManager.Stickman.Origin.X > Origin.X)
			{
				Facing = Direction.Left;
				return;
			}
			Facing = Direction.Right;
		}
		
		/// <summary>
		/// At the third use Usable turns false and the item-used-up death starts. The axe's death
		/// lasts 4500 with a 3000 wait; other items use 1500 and 1000.
		/// </summary>
		public void OnUse ()
		{
			_currentUses++;
			Electrocute();
			if (_currentUses >= _maxUses)
			{
				if (Type == TypeAxe)
				{
					Usable = false;
					StartDeath(DeathType.ItemUsedUp, Fall, 4500, 3000);
					return;
				}
				Usable = false;
				StartDeath(DeathType.ItemUsedUp, Fall, 1500, 1000);
			}
		}
		
		public override void RotateDrawing (float angle)
		{
			base.RotateDrawing (angle);
			HoldPoint = null;
		}
		
		public override void FlipDrawingHorizontal ()
		{
			base.FlipDrawingHorizontal();
			if (HoldPoint.HasValue)
			{
				Vector2 newHoldPoint = HoldPoint.Value;
				newHoldPoint.X = Width - HoldPoint.Value.X;
				HoldPoint = newHoldPoint;
			}
			if (Facing == Direction.Right)
			{
				Facing = Direction.Left;
			}
			else
			{
				Facing = Direction.Right;
			}
		}

		public override void FlipDrawingVertical ()
		{
			base.FlipDrawingVertical();
			HoldPoint = null;
		}
		
		public override void SplitDrawing ()
		{
			// Splits the nodes into pieces using a 4 * Scale threshold. The first piece stays
			// here, and each further non-empty piece becomes a new completed held drawing
			// announced as "addnewdrawing". A single piece leaves the drawing unchanged.
			List<List<List<Vector2>>> splitResult = DrawingUtility.SplitNodes(Nodes, (int)(4f * Screen.Scale));
			if (splitResult.Count <= 1)
			{
				return;
			}
			Nodes = splitResult[0];
			WasSplit = true;
			for (int i = 1; i < splitResult.Count; i++)
			{
				var drawingComponent = new HeldDrawingComponent(Game);
				drawingComponent.Drawing = Drawing;
				drawingComponent.Nodes = splitResult[i];
				if (drawingComponent.Nodes.Count > 0)
				{
					drawingComponent.SetState(drawingComponent.Drawing.States.FirstOrDefault(s => s.Name == DrawingComponent.Default));
					drawingComponent.WasSplit = true;
					drawingComponent.Complete();
					Messenger.Publish<GlobalMessage>("drawing", new GlobalMessage(drawingComponent, new GlobalEvent{Name = "addnewdrawing", Type = "drawing"}));
				}
			}
		}
		
		protected void OnItemMessage (GlobalMessage message)
		{
			// Reacts only to stickman pickups while a holder is set. The hand is chosen by side,
			// and the drawing is flipped to face away from the holder.
			if (message.Event.Name == "pickup" && message.Drawing.Type == TypeStickman && Holder != null)
			{
				FindHoldPoint();
				HoldState = HoldState.Carried;
				float relativeX = Origin.X - Holder.Origin.X;
				if (relativeX > 0)
				{
					Holder.HoldHand = Holder.RightHand;
					if (Facing == Direction.Left)
					{
						FlipDrawingHorizontal();
					}
				}
				else
				{
					Holder.HoldHand = Holder.LeftHand;
					if (Facing == Direction.Right)
					{
						FlipDrawingHorizontal();
					}
				}
			}
		}
		protected override void Dispose (bool disposing)
		{
			Messenger.Unsubscribe<GlobalMessage>("item", OnItemMessage);
			base.Dispose (disposing);
			// The holder is cleared only after the base dispose.
			Holder = null;
		}

		public override void StartDeath (DeathType deathType, Action animation)
		{
			// Uses a duration of 1000 with no animation wait.
			StartDeath(deathType, animation, 1000, 0);
		}

		public override void StartDeath (DeathType deathType, Action animation, float duration, float animationWait)
		{
			// A used-up item is not dropped, so it stays in the holder's hand while it dies.
			if (deathType != DeathType.ItemUsedUp && Holder != null)
			{
				Holder.DropHeldItem();
			}
			base.StartDeath (deathType, animation, duration, animationWait);
		}

		public override void Kill ()
		{
			if (Holder != null)
			{
				Holder.DropHeldItem();
			}
			base.Kill ();
		}
	}
}
