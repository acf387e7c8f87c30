/*
 * Provides the two base classes for game objects. BaseGameComponent takes the messenger and camera
 * from the game's service container and holds position, size, alpha, rotation, weight and
 * collision bounds, deriving location, bounds and center from them. BaseDrawableGameComponent adds
 * sprite batch, input, content and game-data services, per-edge touch flags set by the Hit
 * methods, previous-position tracking and sound playback. Both constructors read the services
 * once, so those services must be registered before any component is created.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core
{
	public class BaseGameComponent : DrawableGameComponent
	{
		public DrawAStickman.Core.Json.Element Element;
		
		public IMessengerHub Messenger;
		
		public Camera Camera;
		
		public bool Active;
		
		public bool Dead;
		
		public virtual byte Alpha { get; set; }
		
		public virtual float Rotate { get; set; }
		
		public virtual float X { get; set; }
		
		public virtual float Y { get; set; }
		
		public virtual float Width { get; set; }
		
		public virtual float Height { get; set; }
		
		private float _weight;
		public float Weight
		{
			get { return _weight; }
			set
			{
				// Clamps anything below 1 to 1: 0.5, 0 or -3 all store 1, while 2.5 is kept.
				if (value < 1)
					_weight = 1;
				else
					_weight = value;
			}
		}
		
		public List<CollisionBound> CollisionBounds = new List<CollisionBound>();
		
		public float DepthPoint;
		
		public BaseGameComponent (Game game) : base(game)
		{
			Messenger = game.Services.GetService<IMessengerHub>();
			Camera = game.Services.GetService<Camera>();
			Alpha = 255;
			Weight = 1f;
		}
		
		public virtual Vector2 Location
		{
			get { return new Vector2(X, Y); }
		}
		
		public virtual Rectangle Bounds
		{
			// Casting truncates toward zero, so X = 10.7 and Width = 5.9 give Left 10 and Width 5,
			// and X = -0.5 gives 0.
			get { return new Rectangle((int)X, (int)Y, (int)Width, (int)Height); }
		}
		
		public virtual Vector2 Origin
		{
			// This is the center, not the top-left: X = 10 with Width = 20 gives 20.
			get { return new Vector2(X + Width / 2, Y + Height / 2); }
		}
		
		public virtual void Reset()
		{
		}
		
		protected override void Dispose (bool disposing)
		{
			CollisionBounds.Clear ();
			CollisionBounds.TrimExcess ();
			base.Dispose (disposing);
		}
		
		protected virtual void PublishGlobalEvent(string type, string name)
		{
			// The type string serves both as the publish channel and as the event's Type, and the
			// component itself is passed as sender.
			Messenger.Publish(type, new GlobalMessage(this, new GlobalEvent { Type = type, Name = name}));
		}
	}
	
	public class BaseDrawableGameComponent :BaseGameComponent
	{
		public SpriteBatch SpriteBatch;
		
		public ContentLoader Content;
		
		public InputManager InputManager;
		
		public GameDataManager GameDataManager;
		
		public float LastX;
		
		public float LastY;
		
		public bool Moves;
		
		public bool IgnoreAllCollision;
		
		public bool IgnoreLevelBounds;
		
		public BoundsEdge IsTouching;
		
		public bool PostSpotLight;
		
		public BaseDrawableGameComponent (Game game) : base (game)
		{
			SpriteBatch = game.Services.GetService<SpriteBatch>();
			Content = game.Services.GetService<ContentLoader>();
			InputManager = game.Services.GetService<InputManager>();
			GameDataManager = game.Services.GetService<GameDataManager>();
		}
		
		public bool IsTouchingTop
		{
			// IsTouching is a bit set, so with Top | Left set, IsTouchingTop and IsTouchingLeft
			// are both true.
			get { return (IsTouching & BoundsEdge.Top) == BoundsEdge.Top; }
		}
		
		public bool IsTouchingBottom
		{
			get { return (IsTouching & BoundsEdge.Bottom) == BoundsEdge.Bottom; }
		}
		public bool IsTouchingLeft
		{
			get { return (IsTouching & BoundsEdge.Left) == BoundsEdge.Left; }
		}
		public bool IsTouchingRight
		{
			get { return (IsTouching & BoundsEdge.Right) == BoundsEdge.Right; }
		}
		
		public override void Update (GameTime gameTime)
		{
			//If the last X and last Y are not the same, we have recorded a change in the object position
			base.Update (gameTime);
			// The snapshot is taken after base.Update, so a subclass that calls this before moving
			// still holds last frame's end position in LastX and LastY. Components with Moves
			// false keep whatever values were last stored.
			if (Moves)
			{
				LastX = X;
				LastY = Y;
			}
		}
		
		public virtual void DrawPostSpotLight(GameTime gameTime)
		{
			// A base call is not virtual, so this runs the inherited DrawableGameComponent.Draw
			// and never a subclass's Draw override.
			base.Draw (gameTime);
		}
		
		//Update collision bounds so their absolute X/Y coordinates will match up with the parent component...
		public virtual void UpdateCollisionBounds()
		{
			for (int i = 0; i < CollisionBounds.Count; i++)
			{
				CollisionBounds[i].UpdateData(this);
			}
		}
		
		public virtual void CalculateRenderGeometry()
		{
		}
		
		public virtual bool HitTop(BaseDrawableGameComponent component, CollisionBound colBound)
		{
			// The general hook runs first, then the axis hook, then the edge flag is OR-ed in, so
			// a bottom hit followed by a left hit leaves both flags set. Here it always returns
			// true.
			HitAny(component, colBound);
			HitVertical(component, colBound);
			IsTouching |= BoundsEdge.Top;
			return true;
		}
		
		public virtual bool HitBottom(BaseDrawableGameComponent component, CollisionBound colBound)
		{
			HitAny(component, colBound);
			HitVertical(component, colBound);
			IsTouching |= BoundsEdge.Bottom;
			return true;
		}
		
		public virtual bool HitLeft(BaseDrawableGameComponent component, CollisionBound colBound)
		{
			HitAny(component, colBound);
			HitHorizontal(component, colBound);
			IsTouching |= BoundsEdge.Left;
			return true;
		}
		
		public virtual bool HitRight(BaseDrawableGameComponent component, CollisionBound colBound)
		{
			HitAny(component, colBound);
			HitHorizontal(component, colBound);
			IsTouching |= BoundsEdge.Right;
			return true;
		}
		
		public virtual void HitAny(BaseDrawableGameComponent component, CollisionBound colBound)
		{
		}
		
		public virtual void HitHorizontal(BaseDrawableGameComponent component, CollisionBound colBound)
		{
		}
		
		public virtual void HitVertical(BaseDrawableGameComponent component, CollisionBound colBound)
		{
		}
		
		public void PlaySound(string soundName)
		{
			// A null or empty name is ignored silently, and a name that loads nothing is logged.
			// When GameData.Muted is true, the sound is still loaded but not played.
			if (!string.IsNullOrEmpty(soundName))
			{
				SoundEffectInstance soundEffect = Content.LoadSound(soundName);

				if (soundEffect != null)
				{
					if (!GameDataManager.GameData.Muted)
						soundEffect.Play();
				}
				else
				{
					Logger.Log("Sound: " + soundName + " Not Found!");
				}
			}
		}
	}
}
