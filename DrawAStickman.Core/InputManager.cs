using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using DrawAStickman.Alnevia;
using System;
using System.Linq;

namespace DrawAStickman.Core
{
    /// <summary>
    /// Tracks one touch each frame, and only the first touch counts. JustPressed and JustReleased
    /// each last a single frame.
    /// </summary>
    public class InputManager : GameComponent
    {
        public bool InUse;
        public bool AllowAction;

        public bool Pressed { get { return _currentState > InputState.Normal; } }
        public bool JustPressed { get { return _currentState == InputState.JustPressed; } }
        public bool JustReleased { get { return _currentState == InputState.JustReleased; } }

        public Vector2 WorldPosition;
        public Vector2 ScreenPosition;

        private readonly Camera _camera;

        private InputState _currentState;
        private InputState _lastState;

        public IList<TouchLocation> TouchCollection { get; private set; }
        public IList<Rectangle> AdPlacements { get; private set;}
        public Vector3? RestrictedCircle;

        public InputManager(Game game)
            : base(game)
        {
            TouchCollection = new List<TouchLocation>(1);
            AdPlacements = new List<Rectangle>();
            _camera = game.Services.GetService<Camera>();
        }

		//important! Using the convert to int method to prevent round off error on touch screens with huge resolution
        public override void Update(GameTime gameTime)
        {
            //keep track of last input state
            var pressed = false;
            // Kept so that a release reports the previous frame's position.
            var lastTouch = TouchCollection.FirstOrDefault();

            TouchCollection = TouchPanel.GetState();
            var first = TouchCollection.FirstOrDefault();
            Vector2 touch;

            if (first.State == TouchLocationState.Released)
            {
                touch = new Vector2(lastTouch.Position.X.ConvertTo<int>(), lastTouch.Position.Y.ConvertTo<int>());
            }
            else
            {
                // An Invalid touch means no finger is down, so nothing is pressed.
                if (first.State != TouchLocationState.Invalid)
                {
                    pressed = true;
                }
                touch = new Vector2(first.Position.X.ConvertTo<int>(), first.Position.Y.ConvertTo<int>());
            }

			WorldPosition = _camera.ScreenToPoint(touch);
            ScreenPosition = touch / Screen.AdjustedCameraScale;


            // Presses outside the screen-space circle, whose radius is Z, read as not pressed.
            // With center (100,100) and radius 50, a touch at (160,100) is ignored.
            if (pressed && RestrictedCircle.HasValue)
            {
                Vector2 center = new Vector2(RestrictedCircle.Value.X, RestrictedCircle.Value.Y);
                if (Vector2.DistanceSquared(center, ScreenPosition) > Math.Pow(RestrictedCircle.Value.Z, 2))
                {
                    pressed = false;
                }
            }

            _lastState = _currentState;
            if (pressed)
            {
                // A press held for three frames reads JustPressed, Pressed, Pressed, then
                // JustReleased, then Normal.
                if (_currentState == InputState.Normal)
                {
                    _currentState = InputState.JustPressed;
                }
                else
                {
                    _currentState = InputState.Pressed;
                }
            }
            else
            {
                if (_currentState == InputState.Normal)
                {
                    _currentState = InputState.Normal;
                }
                else
                {
                    _currentState = InputState.JustReleased;
                }
            }

            //the idea behind this is to give a frame where no input is set
            //just to need to release a button or tap more then once
            if (_lastState == InputState.JustReleased && _currentState == InputState.JustReleased)
            {
                _currentState = InputState.Normal;
            }else if(_lastState == InputState.JustPressed && _currentState == InputState.JustPressed)
            {
				//still keeping this, it seems to trigger more actions now
                _currentState = InputState.Pressed; //basically needed to do actions that show click / button graphics
            }

            // A touch inside any ad rectangle sets InUse. Nothing here clears it.
            if (this.AdPlacements.Count > 0)
            {
                //determine if any input comes from ad space
                //done without using xen component for ease of turning it on and off
                foreach (var rectangle in AdPlacements.ToArray())
                {
                    if (rectangle.Contains(ScreenPosition))
                    {
                        InUse = true;
                    }
                }
            }

            base.Update(gameTime);
        }

        public void SetRestrictedCircle(Vector2 point, float radius)
        {
            // Z holds the radius.
            RestrictedCircle = new Vector3(point, radius);
        }

        public void ClearRestrictedCircle()
        {
            RestrictedCircle = null;
        }
    }
}
