/*
 * Records the player's pencil strokes as lists of points and, once the drawing is completed, turns
 * them into a live game object. While incomplete, Update reads the pointer each frame and appends
 * points to the last stroke. Complete crops the strokes into local coordinates, sizes the
 * component and builds the event rectangles. After that, UpdateEvents fires those rectangles every
 * frame, and handlers react to fire, water, electric, explode, state and lock messages from the
 * Messenger. StartDeath arms a countdown; UpdateCounters plays the chosen animation while fading
 * the alpha, then Kill clears the strokes and asks for removal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using DrawAStickman.Core.Json;
using System.Linq;
using System.Globalization;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace DrawAStickman.Core
{
	public class DrawingComponent : BaseDrawableGameComponent
	{
		/// <summary>
		/// Name of the state chosen by LoadContent and by split pieces; keys react to electricity
		/// only while in this state.
		/// </summary>
		public const string Default = "default";
		public const string DrawCancel = "drawcancel";
		public const string DrawCancelNoDraw = "drawcancelnodraw";
		/// <summary>
		/// Event names matched in OnStateMessage to clear, undo or complete the drawing.
		/// </summary>
		public const string DrawClear = "drawclear";
		public const string DrawUndo = "drawundo";
		public const string DrawUndoStickman = "stickmandrawundo";
		public const string DrawDone = "drawdone";
		public const string DrawDoneStickman = "stickmandrawdone";

		/// <summary>
		/// Values compared with Drawing.Type; the fire, lava, water and electric names are also
		/// Messenger channels subscribed in the constructor.
		/// </summary>
		public const string TypeStickman = "stickman";
		public const string TypeStickmanFriend = "stickmanfriend";
		public const string TypeArmor = "armor";
		public const string TypeAxe = "axe";
		public const string TypeKey = "key";
		public const string TypeFire = "fire";
		public const string TypeLava = "lava";
		public const string TypeCloud = "cloud";
		public const string TypeSnowCloud = "snowcloud";
		public const string TypeElectric = "electric";
		public const string TypeThunder = "thunder";
		public const string TypeWater = "water";

		/// <summary>
		/// Sentinel for an idle counter. UpdateCounters counts a positive counter down, and when it
		/// reaches zero or below but is not yet this value, it runs the end action and stores this
		/// value.
		/// </summary>
		public const int CounterOff = -1000;

		/// <summary>
		/// Rebuilt on every non-null SetState, updated each frame while enabled, and disposed with
		/// the component.
		/// </summary>
		public List<TriggerComponent> Triggers;

		protected readonly EventHelper _eventHelper;
		/// <summary>
		/// Its frames and global events are replaced on each state change; it is only updated after
		/// completion.
		/// </summary>
		protected readonly DrawingFrameCounter _counter;
		/// <summary>
		/// Its bounds are set in SetupBounds, and once the drawing is completed Draw passes every
		/// point through it.
		/// </summary>
		protected Distortion _distortion = new Distortion();
		protected Image _pencil;
		/// <summary>
		/// A quarter of the pencil height, at least 1, using integer division; each drawn segment
		/// is extended by this much at both ends so neighbouring stamps join.
		/// </summary>
		private float _overlap;

		/// <summary>
		/// Number of points in finished strokes, added to the current stroke's count for the
		/// 20-point done-button threshold.
		/// </summary>
		private int _nodesDrawn;

		/// <summary>
		/// Set on both the original and the pieces from SplitDrawing, so Complete does not split
		/// them again.
		/// </summary>
		public bool WasSplit;

		public Color DefaultColor;
		public Color DrawColor;

		public float? LineDensity;

		/// <summary>
		/// Local area holding the strokes; reset to the full size on completion and shrunk and
		/// offset by Scale. SetupBounds takes CommonBounds from its size.
		/// </summary>
		public RectangleF DrawingBounds;
		public Rectangle CommonBounds;

		/// <summary>
		/// Milliseconds left in the death animation, or CounterOff when no death has started.
		/// </summary>
		public float DeathCounter = CounterOff;
		protected string _deathSound;
		/// <summary>
		/// Full length of the death countdown, used as the divisor for the alpha fade.
		/// </summary>
		private float _deathTime;
		/// <summary>
		/// Milliseconds of the countdown that pass before the animation and death sound begin.
		/// </summary>
		private float _deathAnimationWait;
		/// <summary>
		/// Invoked every update during the animation part of the death, usually one of Burn,
		/// Explode, Implode and the like.
		/// </summary>
		private Action _deathAnimation;
		/// <summary>
		/// Fired once when the animation phase begins, then cleared; StartDeath points it at
		/// PlayDeathSound.
		/// </summary>
		protected Action OnDeathAnimationStart;

		public DeathType DeathType;

		public bool Flashing;
		public Color FlashColor;
		public bool DrawFlash;

		/// <summary>
		/// Set to 500 by an electric hit on a key; while positive it drives the 200 ms blink.
		/// </summary>
		public int FlashCounter = CounterOff;

		public string PowerType;
		/// <summary>
		/// Started from _powerTime when a key's flash ends; while positive, UpdateEvents also fires
		/// PowerType events from the event rectangles.
		/// </summary>
		public int PowerCounter = CounterOff;
		protected int _powerTime = 1000;

		/// <summary>
		/// While positive, electric messages sent by other drawing components are ignored.
		/// </summary>
		public int CooldownCounter = CounterOff;
		protected int _cooldownTime = 1000;

		public Json.Element LockToElement;
		/// <summary>
		/// Offset from the locked element's position, so UpdateMovement keeps the drawing where it
		/// was when it was locked.
		/// </summary>
		public Vector2? LockToOffset;

		/// <summary>
		/// Switches Update from reading input to running counters, events and movement; Undo only
		/// works while this is false.
		/// </summary>
		public bool Completed;
		/// <summary>
		/// True once the done button has been announced; Undo resets it when no finished stroke is
		/// left.
		/// </summary>
		public bool Started;

		public Drawing Drawing;
		public DrawingState CurrentState;

		/// <summary>
		/// One list per stroke; the last list is the stroke being drawn. Points are in world space
		/// while drawing and relative to X and Y after CropNodes.
		/// </summary>
		public List<List<Vector2>> Nodes;
		/// <summary>
		/// Rectangles in local space; every user adds X and Y before comparing them with world
		/// bounds.
		/// </summary>
		public List<Rectangle> EventBounds;
		/// <summary>
		/// Rectangle.Empty unless Drawing.UserDraw is set; otherwise only points inside it are
		/// recorded.
		/// </summary>
		Rectangle _drawArea;

		public Distortion Distortion { get { return _distortion; } }

		public string Type { get { return Drawing != null ? Drawing.Type : string.Empty; } }

		/// <summary>
		/// Drawing is not set yet here, so the subscription to the channel named by its type waits
		/// for LoadContent. Clear leaves one empty stroke, so the first Update can call
		/// Nodes.Last().
		/// </summary>
		public DrawingComponent(Game game)
			: base(game)
		{
			Triggers = new List<TriggerComponent>();
			_eventHelper = game.Services.GetService<EventHelper>();
			_counter = new DrawingFrameCounter(game) { Target = this };
			Messenger.Subscribe<GlobalMessage>("localstate", OnLocalStateMessage);
			Messenger.Subscribe<GlobalMessage>("state", OnStateMessage);
			Messenger.Subscribe<GlobalMessage>("lockdrawing", OnLockDrawing);
			Messenger.Subscribe<GlobalMessage>("unlockdrawing", OnUnlockDrawing);
			Messenger.Subscribe<EventMessage>(DrawingComponent.TypeFire, OnFireMessage);
			Messenger.Subscribe<EventMessage>(DrawingComponent.TypeLava, OnFireMessage);
			Messenger.Subscribe<EventMessage>(DrawingComponent.TypeWater, OnWaterMessage);
			Messenger.Subscribe<EventMessage>(DrawingComponent.TypeElectric, OnElectricMessage);
			Messenger.Subscribe<EventMessage>("explode", OnExplodeMessage);
			Messenger.Subscribe<EventListMessage>(DrawingComponent.TypeFire, OnEventListMessage);
			Messenger.Subscribe<TriggerMessage>(string.Empty, OnTriggerMessage);

			DepthPoint = 900000;
			DefaultColor = Color.White;
			DrawColor = DefaultColor;
			FlashColor = Color.Red;
			Clear();
		}

		/// <summary>
		/// An unknown name resolves to null, which clears the loop indexes and leaves triggers and
		/// pencil as they were.
		/// </summary>
		public void SetState(string state)
		{
			SetState(Drawing.States.FirstOrDefault(s => s.Name == state));
		}

		/// <summary>
		/// Copies the state's loop and collision settings, restarts the frame counter on the new
		/// frames, and disposes the old triggers before creating new ones so none keep running. A
		/// state with no pencil image sets _pencil to null, and Draw then draws nothing.
		/// </summary>
		protected virtual void SetState(DrawingState state)
		{
			CurrentState = state;
			if (CurrentState != null)
			{
				Drawing.LoopIndex = state.LoopIndex;
				Drawing.LoopTo = state.LoopTo;
				Drawing.LoopCount = state.LoopCount;
				IgnoreAllCollision = state.IgnoreAllCollision;

				_counter.Reset();
				_counter.Drawing = Drawing;
				_counter.Frames = CurrentState.Frames;
				_counter.GlobalEvents = CurrentState.GlobalEvents;

				foreach (TriggerComponent component in Triggers)
				{
					component.Dispose();
				}
				Triggers.Clear();

				foreach (Trigger trigger in state.Triggers)
				{
					var c = new TriggerComponent(Game) { DrawingComponent = this, Trigger = trigger };
					Triggers.Add(c);
					c.Initialize();
				}

				if (!string.IsNullOrEmpty(CurrentState.PencilImage))
				{
					_pencil = Content.LoadTexture(CurrentState.PencilImage, false);
					if (_pencil != null)
					{
						if (_pencil.SpriteTile != null)
						{
							// For example, a 12-pixel-high frame gives an overlap of 3, and a
							// 3-pixel one gives 0, raised to 1.
							_overlap = Math.Max(_pencil.SpriteTile.Frame.Height / 4, 1);
						}
						else
						{
							_overlap = Math.Max(_pencil.Texture.Height / 4, 1);
						}
					}
					else
					{
						_overlap = 0;
					}
				}
				else
				{
					_pencil = null;
					_overlap = 0;
				}
			}
			else
			{
				Drawing.LoopIndex = Drawing.LoopTo = null;
			}
		}

		/// <summary>
		/// Splits a fire event list into one event per sub-rectangle. Sub-rectangles are relative
		/// to the message bounds, so bounds at (100,50) and a sub-rectangle (10,0,20,20) give
		/// (110,50,20,20). Each one goes to OnFireMessage.
		/// </summary>
		protected void OnEventListMessage(EventListMessage message)
		{
			if (message.Bounds.Intersects(Bounds))
			{
				if (message.Type == DrawingComponent.TypeFire)
				{
					foreach (Rectangle rect in message.SubBounds)
					{
						var realBounds = (RectangleF)rect;
						realBounds.X += message.Bounds.X;
						realBounds.Y += message.Bounds.Y;
						var evt = new Json.Event { Type = message.Type };
						var newMessage = new EventMessage(message.Sender, evt, (Rectangle)realBounds);
						OnFireMessage(newMessage);
					}
				}
			}
		}

		/// <summary>
		/// A completed fire drawing dies by imploding when any of its event rectangles, moved into
		/// world space, touches the water. The loop stops at the first hit, and StartDeath also
		/// ignores repeat calls.
		/// </summary>
		protected virtual void OnWaterMessage(EventMessage message)
		{
			if (Completed && Drawing.Type == TypeFire)
			{
				foreach (Rectangle rect in EventBounds)
				{
					Rectangle tempRect = rect;
					tempRect.X += (int)X;
					tempRect.Y += (int)Y;
					if (tempRect.Intersects(message.Bounds))
					{
						StartDeath(DeathType.Generic, Implode);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Reads the sender but takes no action here; derived components override it. The
		/// constructor routes lava messages here too.
		/// </summary>
		protected virtual void OnFireMessage(EventMessage message)
		{
			object sender = message.Sender;
		}

		/// <summary>
		/// Not subscribed by the constructor, which sends lava messages to OnFireMessage.
		/// </summary>
		protected virtual void OnLavaMessage(EventMessage message)
		{
			object sender = message.Sender;
		}

		/// <summary>
		/// Only a completed key in the default state reacts, never to its own messages, and not to
		/// other drawings during cooldown. A hit starts a 500 ms flash without restarting one
		/// already running. When the flash ends, UpdateCounters switches the key to the electric
		/// state and starts the power timer.
		/// </summary>
		protected virtual void OnElectricMessage(EventMessage message)
		{
			if (message.Sender != this)
			{
				if (Completed && Drawing.Type == TypeKey)
				{
					if (CurrentState != null && CurrentState.Name == Default)
					{
						if (message.Sender is DrawingComponent && CooldownCounter > 0)
						{
							return;
						}

						foreach (Rectangle rect in EventBounds)
						{
							Rectangle tempRect = rect;
							tempRect.X += (int)X;
							tempRect.Y += (int)Y;
							if (tempRect.Intersects(message.Bounds))
							{
								if (FlashCounter == CounterOff)
								{
									FlashCounter = 500;
								}
								FlashColor = Color.Red;
								PowerType = TypeElectric;
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fire and cloud drawings are immune. The whole Bounds is tested rather than the event
		/// rectangles, and a drawing already dying is skipped.
		/// </summary>
		protected virtual void OnExplodeMessage(EventMessage message)
		{
			if (Drawing.Type != TypeFire && Drawing.Type != TypeCloud && Drawing.Type != TypeSnowCloud)
			{
				if (DeathType == DeathType.None)
				{
					if (Bounds.Intersects(message.Bounds))
					{
						StartDeath(DeathType.Explode, Explode);
					}
				}
			}
		}

		/// <summary>
		/// Filters by Drawing definition, so every component sharing it switches state, including
		/// all pieces from one split drawing. Switching to the current state again is skipped, so
		/// triggers are not rebuilt.
		/// </summary>
		protected virtual void OnTriggerMessage(TriggerMessage message)
		{
			if (Drawing != null && message.Drawing == Drawing)
			{
				DrawingState state = Drawing.States.FirstOrDefault(s => s.Name == message.Trigger.State);
				if (state != null && state != CurrentState)
				{
					SetState(state);
				}
			}
		}

		/// <summary>
		/// The event name is taken as a state name; only components whose Drawing matches the
		/// message react.
		/// </summary>
		protected virtual void OnLocalStateMessage(GlobalMessage message)
		{
			if (Enabled)
			{
				if (message.Drawing == Drawing)
				{
					DrawingState state = Drawing.States.FirstOrDefault(s => s.Name == message.Event.Name);
					if (state != null)
					{
						SetState(state);
					}
				}
			}
		}

		/// <summary>
		/// These names are not filtered by drawing, so every enabled drawing component acts on
		/// them. Complete does nothing on a component already completed.
		/// </summary>
		protected virtual void OnStateMessage(GlobalMessage message)
		{
			if (Enabled)
			{
				switch (message.Event.Name)
				{
					case DrawingComponent.DrawUndoStickman:
					case DrawingComponent.DrawUndo:
					case "level1tutorialdrawundo":
					case "level2tutorialdrawundo":
						Undo();
						break;
					case DrawingComponent.DrawClear:
						Clear();
						break;
					case DrawingComponent.DrawDoneStickman:
					{
						// During an active contest the stickman is not completed yet; it completes
						// when the "stickmancontestdone" event arrives.
						if (StickmanGame.ContestActive && !StickmanGame.HideSharing)
						{
							PublishGlobalEvent("contest", "showentry");
						}
						else
						{
							Complete();
							PublishGlobalEvent("state", "hidecolormenu");
						}
						break;
					}
					case "stickmancontestdone":
					{
						Complete();
						break;
					}
					case DrawingComponent.DrawDone:
					case "level1tutorialdrawdone":
						Complete();
						break;
					case "level2tutorialdrawdone":
						Complete();
						// The second tutorial is marked finished and saved right after the drawing
						// completes.
						GameDataManager.GameData.Tutorial2Complete = true;
						GameDataManager.SaveGame();
						break;
				}
			}
		}

		/// <summary>
		/// The event name must equal this drawing's type, only the first lock holds, and the
		/// element's bounds must contain Origin. For example, a drawing at (120,80) locked to an
		/// element at (100,50) stores offset (20,30); if the element moves to (110,50), the drawing
		/// follows to (130,80).
		/// </summary>
		protected virtual void OnLockDrawing(GlobalMessage message)
		{
			if (Enabled)
			{
				Json.Element element = message.Element;
				if (message.Event.Name == Drawing.Type) //we are locking the drawing to this element
				{
					if (LockToElement == null)
					{
						if (element.Bounds != null)
						{
							if(element.Bounds.Value.Contains(Origin))
							{
								LockToElement = element;
								LockToOffset = new Vector2(X - element.X.GetValueOrDefault(), Y - element.Y.GetValueOrDefault());
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Only the element currently locked can release the lock.
		/// </summary>
		protected virtual void OnUnlockDrawing(GlobalMessage message)
		{
			if (Enabled)
			{
				if (message.Event.Name == Drawing.Type && LockToElement != null && LockToElement == message.Element)
				{
					LockToElement = null;
					LockToOffset = null;
				}
			}
		}

		/// <summary>
		/// Subscribed in LoadContent to the channel named by Drawing.Type; an event name matching a
		/// state switches to it, even the current one.
		/// </summary>
		protected virtual void OnDrawingTypeMessage(GlobalMessage message)
		{
			if (Enabled)
			{
				DrawingState state = Drawing.States.FirstOrDefault(s => s.Name == message.Event.Name);
				if (state != null)
				{
					SetState(state);
				}
			}
		}

		/// <summary>
		/// Replaces the strokes with copies of the given ones, so later changes to either side stay
		/// separate. Completed is cleared so Complete recrops and rebuilds bounds, then OnLoad
		/// applies the start size, position and rotation.
		/// </summary>
		public void CopyFromNodes(List<List<Vector2>> NodesToCopy)
		{
			Nodes.Clear();
			foreach (List<Vector2> fromNodeList in NodesToCopy)
			{
				List<Vector2> newNodeList = new List<Vector2>();
				foreach (Vector2 fromNode in fromNodeList)
				{
					Vector2 newNode = new Vector2();
					newNode.X = fromNode.X;
					newNode.Y = fromNode.Y;
					newNodeList.Add(newNode);
				}
				Nodes.Add(newNodeList);
			}
			Completed = false;
			Complete();
			OnLoad();
		}

		/// <summary>
		/// Returns new lists, so the caller keeps the shape while death animations move and remove
		/// this component's points.
		/// </summary>
		public List<List<Vector2>> CopyOfNodes()
		{
			List<List<Vector2>> copyOfNodes = new List<List<Vector2>>();
			foreach (List<Vector2> fromNodeList in Nodes)
			{
				List<Vector2> newNodeList = new List<Vector2>();
				foreach (Vector2 fromNode in fromNodeList)
				{
					Vector2 newNode = new Vector2();
					newNode.X = fromNode.X;
					newNode.Y = fromNode.Y;
					newNodeList.Add(newNode);
				}
				copyOfNodes.Add(newNodeList);
			}
			return copyOfNodes;
		}

		/// <summary>
		/// Runs only once. Splitting comes before cropping, so this component crops just the first
		/// piece. Input actions are allowed again because Update blocks them while drawing.
		/// Completed is set last, so OnComplete still sees it as false.
		/// </summary>
		public virtual void Complete()
		{
			if (!Completed)
			{
				if (Drawing.SplitDrawing && !WasSplit)
				{
					SplitDrawing();
				}
				UpdateOrder = 0; //needs to be immediately in the first part of update
				CropNodes();
				DrawingBounds = new RectangleF(0, 0, Bounds.Width, Bounds.Height);
				InputManager.AllowAction = true;
				OnComplete();
				Completed = true;
			}
		}

		/// <summary>
		/// Rebuilds the bounds after any change to the shape; Scale, RotateDrawing and both flips
		/// call it too, so the tracker counts below also rise on those calls. Axes and drawings
		/// that ask for complex bounds get several rectangles around the strokes; others get one
		/// rectangle covering the drawing.
		/// </summary>
		protected virtual void OnComplete()
		{
			SetupBounds();
			if (Drawing.ComplexEventBounds || Drawing.Type == DrawingComponent.TypeAxe)
			{
				EventBounds = DrawingUtility.FindComplexEventBounds(Nodes);
			}
			else
			{
				EventBounds = new List<Rectangle>();
				EventBounds.Add(CommonBounds);
			}

			switch (Drawing.Type)
			{
				case DrawingComponent.TypeFire:
					// The int.MaxValue check keeps the count from overflowing. Reaching 100 earns
					// Firebug, and 1000 also earns Pyromaniac; the 1000 check sits inside the 100
					// check because 1000 already passes it.
					if (this.GameDataManager.TrackerData.FiresDrawn < int.MaxValue)
					{
						this.GameDataManager.TrackerData.FiresDrawn++;
						if(GameDataManager.TrackerData.FiresDrawn >= 100)
						{
							GameDataManager.EarnAchievement(GameDataManager.Achievements.Firebug);

							if(GameDataManager.TrackerData.FiresDrawn >= 1000)
							{
								GameDataManager.EarnAchievement(GameDataManager.Achievements.Pyromaniac);
							}
						}
					}
					break;
				case DrawingComponent.TypeCloud:
					if (this.GameDataManager.TrackerData.CloudsDrawn < int.MaxValue)
					{
						this.GameDataManager.TrackerData.CloudsDrawn++;
					}
					break;
				case DrawingComponent.TypeAxe:
					if (this.GameDataManager.TrackerData.AxesDrawn < int.MaxValue)
					{
						this.GameDataManager.TrackerData.AxesDrawn++;
					}
					break;
				case DrawingComponent.TypeKey:
					if (this.GameDataManager.TrackerData.KeysDrawn < int.MaxValue)
					{
						this.GameDataManager.TrackerData.KeysDrawn++;
					}
					break;
			}

			this.GameDataManager.CheckForPencilMaster();
		}

		/// <summary>
		/// CommonBounds always starts at the local origin and takes the truncated size of
		/// DrawingBounds, even when Scale has offset DrawingBounds.
		/// </summary>
		protected virtual void SetupBounds()
		{
			_distortion.Bounds = Bounds;
			CommonBounds = new Rectangle(0, 0, (int)DrawingBounds.Width, (int)DrawingBounds.Height);
		}

		/// <summary>
		/// Scales first, because Scale shifts X and Y; the start position set afterwards is the one
		/// kept. A missing start width or height keeps the current size on that axis.
		/// </summary>
		public virtual void OnLoad()
		{
			if (Drawing.StartWidth != null || Drawing.StartHeight != null)
			{
				Scale(new Rectangle(0, 0, (int)(Drawing.StartWidth ?? Width), (int)(Drawing.StartHeight ?? Height)));
			}
			if (Drawing.StartX != null)
			{
				LastX = X = (float) Drawing.StartX;
			}
			if (Drawing.StartY != null)
			{
				LastY = Y = (float) Drawing.StartY;
			}
			if (Drawing.InitialRotate != null)
			{
				Rotate = (float) Drawing.InitialRotate;
			}
		}

		/// <summary>
		/// Finds the bounding box of all strokes, skipping strokes no larger than 8 on both axes,
		/// then moves every point so the box's corner becomes (0,0) and X and Y hold that corner in
		/// world space. The box starts at the first stroke's first point, so that point is always
		/// inside. If every stroke is small the box stays a single point, and the full extent is
		/// used instead. Example: a stroke spanning (10,20)-(60,60) plus a dot at (200,200) gives a
		/// 50x40 box, and the dot ends up at (190,180), outside it.
		/// </summary>
		protected virtual void CropNodes()
		{
			if (Nodes.Count > 0 && Nodes.First().Count > 0)
			{
				Vector2 p = Nodes.First().First();
				Vector2 mins = new Vector2(p.X, p.Y);
				Vector2 maxs = new Vector2(p.X, p.Y);
				Vector2 realMin = new Vector2(p.X, p.Y);
				Vector2 realMax = new Vector2(p.X, p.Y);

				foreach (List<Vector2> line in Nodes)
				{
					if (line.Count > 0)
					{
						Vector2 tempMin = line.First();
						Vector2 tempMax = line.First();

						foreach (Vector2 node in line)
						{
							if (node.X < tempMin.X)
								tempMin.X = node.X;
							if (node.Y < tempMin.Y)
								tempMin.Y = node.Y;
							if (node.X > tempMax.X)
								tempMax.X = node.X;
							if (node.Y > tempMax.Y)
								tempMax.Y = node.Y;
						}

						if (tempMax.X - tempMin.X > 8f || tempMax.Y - tempMin.Y > 8f)
						{
							if (tempMin.X < mins.X)
								mins.X = tempMin.X;
							if (tempMin.Y < mins.Y)
								mins.Y = tempMin.Y;

							if (tempMax.X > maxs.X)
								maxs.X = tempMax.X;
							if (tempMax.Y > maxs.Y)
								maxs.Y = tempMax.Y;
						}
						//track the exact piece of the drawing
						if (tempMin.X < realMin.X)
							realMin.X = tempMin.X;
						if (tempMin.Y < realMin.Y)
							realMin.Y = tempMin.Y;

						if (tempMax.X > realMax.X)
							realMax.X = tempMax.X;
						if (tempMax.Y > realMax.Y)
							realMax.Y = tempMax.Y;
					}
				}

				if (maxs == mins)
				{
					mins = realMin;
					maxs = realMax;
				}

				X = mins.X;
				Y = mins.Y;
				Width = maxs.X - mins.X;
				Height = maxs.Y - mins.Y;

				// A single point or a straight line still gets a size of at least 1 on each axis.
				if (Width < 1)
					Width = 1;
				if (Height < 1)
					Height = 1;

				//crop the nodes
				for (int i = 0; i < Nodes.Count; ++i)
				{
					List<Vector2> list = Nodes[i];
					for (int j = 0; j < list.Count; ++j)
					{
						list[j] -= mins;
					}
				}
			}
		}

		/// <summary>
		/// Fits the strokes into the given size at the smaller of the two axis ratios, centred
		/// horizontally and resting on the bottom. Sizes under 16 are raised to 16, bounds.X and
		/// bounds.Y are ignored, and a ratio of exactly 1 changes nothing. Example: a 50x50 drawing
		/// with bounds 200x100 gives ratio 2, so nodes move by (50,0), X drops by 75, Y by 50, the
		/// size becomes 200x100, and DrawingBounds becomes (50,0,100,100).
		/// </summary>
		public virtual void Scale(Rectangle bounds)
		{
			if (bounds.Width < 16)
			{
				bounds.Width = 16;
			}
			if (bounds.Height < 16)
			{
				bounds.Height = 16;
			}
			var xRatio = bounds.Width / Width;
			var yRatio = bounds.Height / Height;
			var ratio = 1f;
			if (xRatio < yRatio)
			{
				ratio = xRatio;
			}
			else
			{
				ratio = yRatio;
			}
			if (ratio != 1)
			{
				var xOffset = (bounds.Width - Width * ratio) / 2;
				var yOffset = bounds.Height - Height * ratio;
				foreach (List<Vector2> line in Nodes)
				{
					for (int i = 0; i < line.Count; i++)
					{
						var node = line[i];
						node *= ratio;
						node.X += xOffset;
						node.Y += yOffset;
						line[i] = node;
					}
				}
				// Growing the component shifts it left by half the added width and up by all the
				// added height, so its bottom centre stays in place.
				X -= (bounds.Width - Width) / 2;
				Y -= (bounds.Height - Height);
				Width = bounds.Width;
				Height = bounds.Height;
				DrawingBounds.Width *= ratio;
				DrawingBounds.Height *= ratio;
				if (DrawingBounds.Width != Width)
				{
					DrawingBounds.X = (Width - DrawingBounds.Width) / 2;
				}
				if (DrawingBounds.Height != Height)
				{
					DrawingBounds.Y = (Height - DrawingBounds.Height);
				}
				OnComplete();
			}
		}

		/// <summary>
		/// Rotates every point about the local centre with GeometryUtility.RotatePoint. Points may
		/// leave the old box, so it recrops, resets DrawingBounds to the new size and rebuilds the
		/// bounds.
		/// </summary>
		public virtual void RotateDrawing(float angle)
		{
			Vector2 center = new Vector2(Bounds.Width * 0.5f, Bounds.Height * 0.5f);
			foreach (List<Vector2> nodeList in Nodes)
			{
				for (int i = 0; i < nodeList.Count; ++i)
				{
					Vector2 node = nodeList[i];
					node = GeometryUtility.RotatePoint(node, center, angle);
					nodeList[i] = node;
				}
			}
			CropNodes();
			DrawingBounds = new RectangleF(0, 0, Bounds.Width, Bounds.Height);
			OnComplete();
		}

		/// <summary>
		/// Mirrors each point within the current height; in a 100-high drawing, y=10 becomes 90.
		/// </summary>
		public virtual void FlipDrawingVertical()
		{
			//all y values get -y
			var height = Height;
			foreach (List<Vector2> nodeList in Nodes)
			{
				for (int i = 0; i < nodeList.Count; ++i)
				{
					Vector2 node = nodeList[i];
					node.Y = -node.Y + height;
					nodeList[i] = node;
				}
			}
			OnComplete();
		}

		/// <summary>
		/// Mirrors each point within the current width; in an 80-wide drawing, x=5 becomes 75.
		/// </summary>
		public virtual void FlipDrawingHorizontal()
		{
			//all x values get -x
			var width = Width;
			foreach (List<Vector2> nodeList in Nodes)
			{
				for (int i = 0; i < nodeList.Count; ++i)
				{
					Vector2 node = nodeList[i];
					node.X = -node.X + width;
					nodeList[i] = node;
				}
			}
			OnComplete();
		}

		/// <summary>
		/// Always leaves one empty stroke, because Update and Undo treat the last list as the
		/// stroke in progress.
		/// </summary>
		public virtual void Clear()
		{
			Nodes = new List<List<Vector2>>
			{
				new List<Vector2>()
			};
		}

		/// <summary>
		/// The last list is the open stroke, so removing the second-to-last one undoes the last
		/// finished stroke. When no finished stroke remains, the done button is hidden with a
		/// message chosen by drawing type and tutorial level, even if nothing was removed.
		/// </summary>
		public virtual void Undo()
		{
			if (!Completed)
			{
				if (Nodes.Count > 1)
				{
					Nodes.RemoveAt(Nodes.Count - 2);
				}
				if (Nodes.Count <= 1)
				{
					Started = false;
					if (Drawing.Type == TypeStickman)
					{
						Messenger.Publish("state", new GlobalMessage(this, "stickmanhidedone"));
					}
					else if(!GameDataManager.GameData.TutorialGateBurned && GameDataManager.CurrentLevel == "firelevel")
					{
						Messenger.Publish("state", new GlobalMessage(this, "level1tutorialhidedone"));
					}
					else if(!GameDataManager.GameData.Tutorial2Complete && GameDataManager.CurrentLevel == "bridgelevel")
					{
						Messenger.Publish("state", new GlobalMessage(this, "level2tutorialhidedone"));
					}
					else
					{
						Messenger.Publish("state", new GlobalMessage(this, "hidedone"));
					}
				}
			}
		}

		/// <summary>
		/// The minimum split distance scales with the screen, for example 4 at a scale of 1.5 after
		/// truncation. This component keeps the first group. Each other non-empty group becomes a
		/// new component that shares this Drawing, starts in the default state and is completed. It
		/// is then announced on the "drawing" channel for a receiver to add to the game.
		/// </summary>
		public virtual void SplitDrawing()
		{
            int minimumSplitDistanceForDrawing = (int)(4 * Screen.Scale);
            List<List<List<Vector2>>> results = DrawingUtility.SplitNodes(Nodes, minimumSplitDistanceForDrawing, false);
			Nodes = results[0];
			WasSplit = true;

			for (int i = 1; i < results.Count; ++i)
			{
				var newDrawing = new DrawingComponent(Game);
				newDrawing.Drawing = Drawing;
				newDrawing.Nodes = results[i];
				if (newDrawing.Nodes.Count > 0)
				{
					newDrawing.SetState(newDrawing.Drawing.States.FirstOrDefault(s => s.Name == Default));
					newDrawing.WasSplit = true;
					newDrawing.Complete();
					Messenger.Publish("drawing", new GlobalMessage(newDrawing, new GlobalEvent { Name = "addnewdrawing", Type = "drawing" }));
				}
			}
		}

		/// <summary>
		/// The type channel is subscribed here because Drawing is only set after construction. For
		/// user drawing, the start fields cast to int become the draw area, so all four must have
		/// values.
		/// </summary>
		protected override void LoadContent()
		{
			base.LoadContent();
			if (Drawing != null)
			{
				Messenger.Subscribe<GlobalMessage>(Drawing.Type, OnDrawingTypeMessage);

				Moves = Drawing.Moves;

				SetState(Default);

				if (Drawing.UserDraw)
				{
					_drawArea = new Rectangle((int)Drawing.StartX, (int)Drawing.StartY, (int)Drawing.StartWidth, (int)Drawing.StartHeight);
				}
				else if (Drawing.LoadFrom != null)
				{
					if (GameDataManager.StickmanNodes != null && Drawing.LoadFrom == TypeStickman)
					{
						CopyFromNodes(GameDataManager.StickmanNodes);
					}
					else if (GameDataManager.FriendNodes != null && Drawing.LoadFrom == TypeStickmanFriend)
					{
						CopyFromNodes(GameDataManager.FriendNodes);
					}
					else
					{
						#region fake load
						// With no saved nodes, a small X of two 6-point diagonals, (0,0)-(5,5) and
						// (5,0)-(0,5), is completed, and OnLoad then scales it to the start size.
						Nodes.Clear();
						var shapeLeft = new List<Vector2>(6);
						var shapeRight = new List<Vector2>(6);
						for (int i = 0; i < 6; ++i)
						{
							shapeLeft.Add(new Vector2(i, i));
							shapeRight.Add(new Vector2(5 - i, i));
						}
						Nodes.Add(shapeLeft);
						Nodes.Add(shapeRight);
						Complete();
						OnLoad();
						#endregion
					}
				}
			}
		}

		/// <summary>
		/// Triggers run every frame while enabled. A completed drawing then runs its counters,
		/// events and movement; an incomplete one reads the pointer into the open stroke.
		/// </summary>
		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			if (Enabled)
			{
				for (int i = 0; i < Triggers.Count; ++i)
				{
					Triggers[i].Update(gameTime);
				}

				if (Completed)
				{
					_counter.Update(gameTime);
					UpdateCounters(gameTime);
					UpdateEvents(gameTime);

					if (Drawing.Moves)
					{
						UpdateMovement(gameTime);
					}
				}
				else
				{
					// Input is skipped while another consumer holds it or the buy screen is shown.
					// Actions stay blocked while drawing, until Complete or Dispose allows them
					// again. A touch with id 0 is built from the pointer's pressed state, and its
					// scaled screen position is turned into a world point below.
					if (!InputManager.InUse && !GameDataManager.BuyScreenVisible)
					{
						this.InputManager.AllowAction = false;
						TouchLocation touch = new TouchLocation(0, InputManager.Pressed ? TouchLocationState.Pressed : TouchLocationState.Released, InputManager.ScreenPosition * Screen.AdjustedCameraScale);
						List<Vector2> currentList = Nodes.Last();
						switch (touch.State)
						{
							case TouchLocationState.Released:
							{
								// A release closes the open stroke only if it has points, so idle
								// frames do not pile up empty lists.
								if (currentList.Count > 0)
								{
									_nodesDrawn += currentList.Count;
									Nodes.Add(new List<Vector2>());
									OnAddNewLine();
								}
								break;
							}
							case TouchLocationState.Pressed:
							{
								InputManager.InUse = true;
								Vector2 pos = Camera.ScreenToPoint(touch.Position);
								if(_drawArea == Rectangle.Empty || _drawArea.Contains((int)pos.X, (int)pos.Y))
								{
									// Points outside a set draw area are dropped, and the helper
									// is given the chance to skip points whose slope has not
									// changed.
									DrawingUtility.AddPointIfSlopeChanged(currentList, pos);
								}

								// Stickman and friend drawings show the done button only after 20
								// points in total, counting finished strokes and the current one;
								// other types show it at the first point. Started stops the
								// message from repeating.
								if (Nodes.Count > 0 && currentList.Count > 0 && !Started)
								{
									if (Drawing.Type == TypeStickman)
									{
										if (_nodesDrawn + currentList.Count >= 20)
										{
											Messenger.Publish("state", new GlobalMessage(this, "stickmanshowdonebutton"));
											Started = true;
										}
									}
									else if (Drawing.Type == TypeStickmanFriend)
									{
										if (_nodesDrawn + currentList.Count >= 20)
										{
											if (!GameDataManager.GameData.TutorialGateBurned && GameDataManager.CurrentLevel == "firelevel")
											{
												Messenger.Publish("state", new GlobalMessage(this, "level1tutorialshowdonebutton"));
											}
											else if(!GameDataManager.GameData.Tutorial2Complete && GameDataManager.CurrentLevel == "bridgelevel")
											{
												Messenger.Publish("state", new GlobalMessage(this, "level2tutorialshowdonebutton"));
											}
											else
											{
												Messenger.Publish("state", new GlobalMessage(this, "showdonebutton"));
											}
											Started = true;
										}
									}
									else
									{
										if(!GameDataManager.GameData.TutorialGateBurned && GameDataManager.CurrentLevel == "firelevel")
										{
											Messenger.Publish("state", new GlobalMessage(this, "level1tutorialshowdonebutton"));
										}
										else if(!GameDataManager.GameData.Tutorial2Complete && GameDataManager.CurrentLevel == "bridgelevel")
										{
											Messenger.Publish("state", new GlobalMessage(this, "level2tutorialshowdonebutton"));
										}
										else
										{
											Messenger.Publish("state", new GlobalMessage(this, "showdonebutton"));
										}
										Started = true;
									}
								}
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Hook for derived components, called after a stroke is closed and a new empty one is
		/// opened.
		/// </summary>
		public virtual void OnAddNewLine()
		{
		}

		/// <summary>
		/// Returns the first event rectangle, in world space and grown by 4 on every side, that
		/// holds the pointer's world position, or null when none does.
		/// </summary>
		public Rectangle? TouchEventBounds()
		{
			foreach (Rectangle rect in EventBounds)
			{
				Rectangle tempRect = rect;
				tempRect.X += (int)X;
				tempRect.Y += (int)Y;
				tempRect.Inflate(4, 4);
				if (tempRect.Contains(InputManager.WorldPosition))
				{
					return tempRect;
				}
			}
			return null;
		}

		public virtual void UpdateCounters(GameTime gameTime)
		{
			int ms = gameTime.ElapsedGameTime.Milliseconds;
			// The blink switches every 200 ms: from 500, a value of 384 gives 1 and draws the
			// flash, while 184 gives 0 and hides it.
			if (FlashCounter > 0)
			{
				FlashCounter -= ms;
				Flashing = true;
				if (((FlashCounter / 200) % 2) > 0)
				{
					DrawFlash = true;
				}
				else
				{
					DrawFlash = false;
				}
			}
			else
			{
				// When a key's flash ends it switches to the state named by PowerType and starts
				// the power timer.
				if (FlashCounter != CounterOff)
				{
					FlashCounter = CounterOff;
					Flashing = false;
					DrawFlash = false;
					if(Drawing.Type == TypeKey)
					{
						PowerCounter = _powerTime;
						SetState(PowerType);
					}
				}
			}

			if (PowerCounter > 0)
			{
				PowerCounter -= ms;
			}
			else
			{
				if (PowerCounter != CounterOff)
				{
					// When a key's electric power runs out, the key dies by imploding and its
					// power type is cleared.
					if (PowerType != null)
					{
						PowerCounter = CounterOff;
						if (Drawing.Type == TypeKey)
						{
							if(PowerType == TypeElectric)
							{
								StartDeath(DeathType.Generic, Implode);
							}
							PowerType = null;
						}
					}
				}
			}

			if (CooldownCounter > 0)
			{
				CooldownCounter -= ms;
			}
			else
			{
				if (CooldownCounter != CounterOff)
				{
					CooldownCounter = CounterOff;
				}
			}

			// The animation begins once animationWait milliseconds have passed, and the death
			// sound plays once at that point. Alpha follows the remaining share of the time: 750
			// of 1000 ms left gives 191. Once the counter is used up, Kill runs on every later
			// update while DeathType is set.
			if (DeathCounter > 0)
			{
				DeathCounter -= ms;
				if (DeathCounter < (_deathTime - _deathAnimationWait))
				{
					if (OnDeathAnimationStart != null)
					{
						OnDeathAnimationStart();
						OnDeathAnimationStart = null;
					}
					Alpha = (byte)((DeathCounter / _deathTime) * 255);
					_deathAnimation();
				}
			}
			else if (DeathType != DeathType.None)
			{
				Kill();
			}
		}

		/// <summary>
		/// Each completed frame fires this drawing's own event from every event rectangle in world
		/// space. A fire drawing with several rectangles sends one list message with the local
		/// rectangles and Bounds instead, which OnEventListMessage splits again. While powered, the
		/// extra power event is fired from each rectangle as well.
		/// </summary>
		public virtual void UpdateEvents(GameTime gameTime)
		{
			if (Drawing.Type == TypeFire)
			{
				if (EventBounds.Count == 1)
				{
					Rectangle rect = EventBounds[0];
					rect.X += (int)X;
					rect.Y += (int)Y;
                    _eventHelper.Fire(this, new Json.Event { Type = Drawing.Type }, rect);
				}
				else if (EventBounds.Count > 1)
				{
					_eventHelper.FireEventList(this, Drawing.Type, Bounds, EventBounds);
				}
			}
			else
			{
				for (int i = 0; i < EventBounds.Count; ++i)
				{
					Rectangle rect = EventBounds[i];
					rect.X += (int)X;
					rect.Y += (int)Y;
					_eventHelper.Fire(this, new Json.Event { Type = Drawing.Type }, rect);
					if (PowerCounter > 0)
					{
						if(PowerType == TypeElectric)
						{
							_eventHelper.Fire(this, new Json.Event { Type = DrawingComponent.TypeElectric }, rect);
						}
						else if (PowerType == TypeFire)
						{
							_eventHelper.Fire(this, new Json.Event { Type = DrawingComponent.TypeFire }, rect);
						}
					}
				}
			}
		}

		/// <summary>
		/// The element's X and Y are read with .Value, so a locked element must have both set.
		/// </summary>
		public virtual void UpdateMovement(GameTime gameTime)
		{
			if (LockToElement != null && LockToOffset != null)
			{
				X = LockToElement.X.Value + LockToOffset.Value.X;
				Y = LockToElement.Y.Value + LockToOffset.Value.Y;
			}
		}

		#region IDrawable Members

		/// <summary>
		/// Off-camera drawings are skipped only once completed and when culling is not turned off.
		/// While drawing, points are already in world space. After completion, each point is
		/// distorted, rotated about the local centre and then moved by Location. A single-point
		/// stroke stamps one square of pencil height. Each segment stretches the pencil from p1,
		/// shifted up and left by the overlap, rotated to the segment's angle and lengthened by
		/// twice the overlap.
		/// </summary>
		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);
			bool intersects = Camera.Bounds.Intersects(Bounds);
			if (Visible && _pencil != null && Alpha != 0)
			{
				if (intersects || !Completed || (Drawing != null && Drawing.DoNotCull))
				{
					SetDrawColor();
					Vector2 center = new Vector2(Bounds.Width * 0.5f, Bounds.Height * 0.5f);
					for (int j = 0; j < Nodes.Count; ++j)
					{
						List<Vector2> line = Nodes[j];
						// Hook for derived components, called before each stroke is drawn, with
						// the stroke's index.
						PerLineMethod(j);

						if (line.Count == 1)
						{
							Vector2 point = line[0];
							if (Completed)
							{
								point = _distortion.Distort(point, true);
								if (Rotate != 0)
								{
									point = GeometryUtility.RotatePoint(point, center, Rotate);
								}
								point += Location;
							}
							if (_pencil.SpriteTile != null)
							{
								SpriteBatch.Draw(_pencil.Texture, new Rectangle((int)(point.X - _overlap), (int)(point.Y - _overlap), _pencil.SpriteTile.Frame.Height, _pencil.SpriteTile.Frame.Height), _pencil.SpriteTile.Frame, DrawColor);
							}
							else
							{
								SpriteBatch.Draw(_pencil.Texture, new Rectangle((int)(point.X - _overlap), (int)(point.Y - _overlap), _pencil.Texture.Height, _pencil.Texture.Height), DrawColor);
							}
						}
						else
						{
							for (int i = 1; i < line.Count; ++i)
							{
								Vector2 p1 = line[i - 1];
								Vector2 p2 = line[i];
								if (Completed)
								{
									p1 = _distortion.Distort(p1, true);
									p2 = _distortion.Distort(p2, true);
									if (Rotate != 0)
									{
										p1 = GeometryUtility.RotatePoint(p1, center, Rotate);
										p2 = GeometryUtility.RotatePoint(p2, center, Rotate);
									}
									p1 += Location;
									p2 += Location;
								}
								float angle = (float)Math.Atan2(p2.Y - p1.Y, p2.X - p1.X);
								float distance = Vector2.Distance(p1, p2) + (_overlap * 2);
								if (_pencil.SpriteTile != null)
								{
									SpriteBatch.Draw(_pencil.Texture, new Rectangle((int)(p1.X - _overlap), (int)(p1.Y - _overlap), (int)distance, _pencil.SpriteTile.Frame.Height), _pencil.SpriteTile.Frame, DrawColor, angle, Vector2.Zero, SpriteEffects.None, 0);
								}
								else
								{
									SpriteBatch.Draw(_pencil.Texture, new Rectangle((int)(p1.X - _overlap), (int)(p1.Y - _overlap), (int)distance, _pencil.Texture.Height), default(Rectangle?), DrawColor, angle, Vector2.Zero, SpriteEffects.None, 0);
								}
							}
						}
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// The flash colour replaces the default only during the visible half of the blink; the
		/// current alpha is then applied.
		/// </summary>
		public virtual void SetDrawColor()
		{
			DrawColor = DefaultColor;
			if (DrawFlash)
			{
				DrawColor = FlashColor;
			}
			DrawColor = DrawColor.ApplyAlpha(Alpha);
		}

		public virtual void PerLineMethod(int index)
		{			
		}

		public virtual void TraceDrawingProperties()
		{
			
		}

		#region disposable

		/// <summary>
		/// Undoes every subscription made in the constructor and LoadContent; it reads
		/// Drawing.Type, so Drawing must be set. Input actions are allowed again in case the
		/// component is disposed in the middle of a drawing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			Messenger.Unsubscribe<GlobalMessage>(Drawing.Type, OnDrawingTypeMessage);
			Messenger.Unsubscribe<EventMessage>(DrawingComponent.TypeFire, OnFireMessage);
			Messenger.Unsubscribe<EventMessage>(DrawingComponent.TypeLava, OnFireMessage);
			Messenger.Unsubscribe<EventMessage>(DrawingComponent.TypeElectric, OnElectricMessage);
			Messenger.Unsubscribe<EventMessage>(DrawingComponent.TypeWater, OnWaterMessage);
			Messenger.Unsubscribe<EventMessage>("explode", OnExplodeMessage);
			Messenger.Unsubscribe<GlobalMessage>("state", OnStateMessage);
			Messenger.Unsubscribe<GlobalMessage>("localstate", OnLocalStateMessage);
			Messenger.Unsubscribe<GlobalMessage>("lockdrawing", OnLockDrawing);
			Messenger.Unsubscribe<GlobalMessage>("unlockdrawing", OnUnlockDrawing);
			Messenger.Unsubscribe<EventListMessage>(DrawingComponent.TypeFire, OnEventListMessage);
			Messenger.Unsubscribe<TriggerMessage>(string.Empty, OnTriggerMessage);
			foreach (TriggerComponent component in Triggers)
			{
				component.Dispose();
			}
			Triggers.Clear();				
			InputManager.AllowAction = true;
			_deathAnimation = null;
			OnDeathAnimationStart = null; 
		}

		#endregion

		/// <summary>
		/// Attaches this Drawing so receivers can filter by it, as OnTriggerMessage and
		/// OnLocalStateMessage do.
		/// </summary>
		protected override void PublishGlobalEvent(string type, string name)
		{
			Messenger.Publish(type, new GlobalMessage(this, new GlobalEvent { Type = type, Name = name }) { Drawing = Drawing });
		}

		/// <summary>
		/// Debug dump of position, size, strokes rounded to two decimals, event rectangles and
		/// collision bounds, marking empty ones.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendLine("X: " + X);
			sb.AppendLine("Y: " + Y);
			sb.AppendLine("Width: " + Width);
			sb.AppendLine("Height: " + Height);
			if(Nodes == null || Nodes.Count == 0)
			{
				sb.AppendLine("Nodes: <EMPTY>");
			}
			else
			{
				sb.AppendLine("Nodes:");
				foreach(List<Vector2> node in Nodes)
				{
					if(node.Count == 0)
					{
						sb.AppendLine("<EMPTY>");
					}
					else
					{
						foreach(Vector2 v in node)
						{
							sb.Append("{X:" + Math.Round(v.X, 2));
							sb.Append(" Y:" + Math.Round(v.Y, 2));
							sb.Append("} ");
						}
						sb.AppendLine();
					}
				}
			}
			if(EventBounds == null || EventBounds.Count == 0)
			{
				sb.AppendLine("EventBounds: <EMPTY>");
			}
			else
			{
				sb.AppendLine("EventBounds:");
				foreach(Rectangle bound in EventBounds)
				{
					sb.AppendLine(bound.ToString());
				}
			}
			if(CollisionBounds == null || CollisionBounds.Count == 0)
			{
				sb.AppendLine("Collision Bounds: <EMPTY>");
			}
			else
			{
				sb.AppendLine("Collision Bounds (" + CollisionBounds.Count.ToString(CultureInfo.InvariantCulture) + "):");
				foreach(CollisionBound bound in CollisionBounds)
				{
					sb.AppendLine(bound.ToString());
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Clears the strokes so nothing is drawn, then publishes a delete request that names this
		/// component as both sender and target.
		/// </summary>
		public virtual void Kill()
		{
			Clear();
			Messenger.Publish(string.Empty, new DeleteDrawingMessage(this, this));
		}

		private void PlayDeathSound()
		{
			PlaySound(_deathSound);
		}

		public virtual void StartDeath(DeathType deathType, Action animation)
		{
			StartDeath(deathType, animation, 1000, 0);
		}

		public virtual void StartDeath(DeathType deathType, Action animation, float duration)
		{
			StartDeath(deathType, animation, duration, 0);
		}

		/// <summary>
		/// Invincible states ignore deaths, and only the first call counts while the counter is
		/// idle and the drawing is not dead. The duration is raised to at least the wait. With 1000
		/// ms and a 300 ms wait, the animation starts when the counter drops below 700.
		/// </summary>
		public virtual void StartDeath(DeathType deathType, Action animation, float duration, float animationWait)
		{
			if(CurrentState != null && CurrentState.Invincible)
			{
				return;
			}
			if (DeathCounter == CounterOff && !Dead)
			{
				OnDeathAnimationStart = PlayDeathSound;
				Dead = true;
				if (animationWait > duration)
				{
					duration = animationWait;
				}
				DeathType = deathType;
				_deathAnimation = animation;
				_deathAnimationWait = animationWait;
				_deathTime = DeathCounter = duration;
			}
		}

		/// <summary>
		/// Each call moves every point 5 pixels along both axes, forward or back with equal chance.
		/// </summary>
		public void Burn()
		{
			Random r = new Random();
			Vector2 add = new Vector2(5, 5);
			foreach (List<Vector2> line in Nodes)
			{
				for (int i = 0; i < line.Count; ++i)
				{
					if (r.NextDouble() > 0.5)
					{
						line[i] += add;
					}
					else
					{
						line[i] -= add;
					}
				}
			}
		}

		/// <summary>
		/// Even and odd points move in opposite directions, and the direction flips every 10 ms of
		/// the countdown: 995 gives 99, odd, so (1,-1); 985 gives 98, even, so (-1,1).
		/// </summary>
		public void Electrocute()
		{
			Vector2 sum = new Vector2(1, -1);
			if ((int)(DeathCounter / 10) % 2 == 0)
			{
				sum = new Vector2(-1, 1);
			}
			foreach (List<Vector2> line in Nodes)
			{
				for (int i = 0; i < line.Count; ++i)
				{
					if (i % 2 == 0)
					{
						line[i] += sum;
					}
					else
					{
						line[i] -= sum;
					}
				}
			}
		}

		/// <summary>
		/// Each call pushes every point 5 pixels away from the local centre on both axes. Points
		/// within 10 of the centre on either axis are removed instead.
		/// </summary>
		public void Explode()
		{
			Vector2 add = new Vector2();
			float centerX = Bounds.Width / 2;
			float centerY = Bounds.Height / 2;
			foreach (List<Vector2> line in Nodes)
			{
				for (int i = 0; i < line.Count; ++i)
				{
					if (line[i].X > centerX)
					{
						add.X = 5;
					}
					else
					{
						add.X = -5;
					}
					if (line[i].Y > centerY)
					{
						add.Y = 5;
					}
					else
					{
						add.Y = -5;
					}
					if (line[i].X > centerX - 10 && line[i].X < centerX + 10 || line[i].Y > centerY - 10 && line[i].Y < centerY + 10)
					{
						line.RemoveAt(i);
					}
					else
					{
						line[i] += add;
					}
				}
			}
		}

		/// <summary>
		/// Each call pulls every point 5 pixels toward the local centre on both axes.
		/// </summary>
		public void Implode()
		{
			Vector2 add = new Vector2();
			Vector2 center = new Vector2();
			center.X = Bounds.Width / 2;
			center.Y = Bounds.Height / 2;
			foreach (List<Vector2> line in Nodes)
			{
				for (int i = 0; i < line.Count; ++i)
				{
					if (line[i].X > center.X)
					{
						add.X = -5;
					}
					else
					{
						add.X = 5;
					}
					if (line[i].Y > center.Y)
					{
						add.Y = -5;
					}
					else
					{
						add.Y = 5;
					}
					line[i] += add;
				}
			}
		}

		/// <summary>
		/// Each call moves every point down 5 pixels and removes points that pass 80% of the
		/// drawing's height.
		/// </summary>
		public void Fall()
		{
			Vector2 move = new Vector2();
			float warp = Height * 0.8f;
			foreach (List<Vector2> line in Nodes)
			{
				for (int i = 0; i < line.Count; ++i)
				{
					move.Y = 5;
					line[i] += move;
					if (line[i].Y > warp)
					{
						line.RemoveAt(i);
					}
				}
			}
		}

		/// <summary>
		/// Each call removes the first point equal to each stroke's last point, which is the last
		/// point unless an earlier one has the same coordinates.
		/// </summary>
		public void Retract()
		{
			foreach (List<Vector2> nodeList in Nodes)
			{
				if (nodeList.Count > 0)
				{
					nodeList.Remove(nodeList.Last());
				}
			}
		}

		/// <summary>
		/// Each stroke with at least two points has an even chance of losing one point picked at
		/// random.
		/// </summary>
		public void Simplify()
		{
			Random r = new Random();
			Random r2 = new Random();
			int n;
			foreach (List<Vector2> nodeList in Nodes)
			{
				if ((nodeList.Count > 1) && r.NextDouble() > 0.5)
				{
					n = r2.Next(nodeList.Count);
					nodeList.RemoveAt(n);
				}
			}
		}

		/// <summary>
		/// Draw applies Rotate about the local centre, so each call turns the drawn shape a further
		/// 5 units.
		/// </summary>
		public void Spin()
		{
			Rotate += 5.0f;
		}
	}
}
