// Stand-in for MonoGame's Microsoft.Xna.Framework.AndroidGameActivity: the game window becomes the device's screen.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.App;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Microsoft.Xna.Framework
{
    public partial class AndroidGameActivity : Activity
    {
        // The game's window joins the device: the mouse is the touch screen, Escape is the Back key (GamePad Back),
        // the main thread's queue runs in the game loop, losing/gaining focus pauses/resumes the activity, closing it finishes the activity.
        public void SetContentView(GameWindow window)
        {
            // MonoGame's AndroidGameActivity knows its game from inside MonoGame (Game.Instance).
            var game = (Game)typeof(Game).GetProperty("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The window is the device's whole screen (MonoGame for Android's full screen hides the status bar; here it would switch the
            // display's mode), and its surface is made as MonoGame for Android asks EGL for it: 4 samples when multisampling is preferred.
            var graphics = (GraphicsDeviceManager)game.Services.GetService(typeof(IGraphicsDeviceManager));
            graphics.IsFullScreen = false;
            graphics.PreparingDeviceSettings += (sender, e) => e.GraphicsDeviceInformation.PresentationParameters.MultiSampleCount = graphics.PreferMultiSampling ? 4 : 0;
            TouchPanel.EnableMouseTouchPoint = true;
            game.Components.Add(new MainLooper(game));
            game.Activated += (sender, e) => ActivityThread.Post(PerformResume);
            game.Deactivated += (sender, e) => ActivityThread.Post(PerformPause);
            game.Exiting += (sender, e) => Finish();
            BackKey.Attach(window);
        }

        // Runs the main thread's queue, and feeds the mouse to the touch panel: MonoGame's WinForms window does that when
        // EnableMouseTouchPoint is on, DesktopGL's does not, so the left button is one finger here (read from SDL's own mouse
        // state in the window: DesktopGL's Mouse asks X for the global pointer, which does not follow a drag under Xvfb).
        sealed class MainLooper : GameComponent
        {
            static readonly MethodInfo AddTouchEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Static,
                new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2), typeof(bool) });
            const uint LeftButton = 1;
            [DllImport(BackKey.Sdl)] static extern uint SDL_GetMouseState(out int x, out int y);
            bool _touching;

            public MainLooper(Game game) : base(game)
            {
                UpdateOrder = int.MinValue;
            }

            public override void Update(GameTime gameTime)
            {
                ActivityThread.RunPending();
                var down = (SDL_GetMouseState(out var x, out var y) & LeftButton) != 0 && Game.IsActive;
                if (down || _touching)
                    AddTouchEvent.Invoke(null, new object[] { 0, down ? (_touching ? TouchLocationState.Moved : TouchLocationState.Pressed) : TouchLocationState.Released, new Vector2(x, y), true });
                _touching = down;
            }
        }

        // The Back key: a virtual SDL game controller whose Back button follows the Escape key, so that GamePad.GetState sees Buttons.Back.
        static class BackKey
        {
            internal const string Sdl = "libSDL2-2.0.so.0";
            const int GameControllerType = 1, ButtonBack = 4, ButtonCount = 21, AxisCount = 6;

            [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
            [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
            [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

            public static void Attach(GameWindow window)
            {
                var joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(GameControllerType, AxisCount, ButtonCount, 0));
                window.KeyDown += (sender, e) => { if (e.Key == Keys.Escape) SDL_JoystickSetVirtualButton(joystick, ButtonBack, 1); };
                window.KeyUp += (sender, e) => { if (e.Key == Keys.Escape) SDL_JoystickSetVirtualButton(joystick, ButtonBack, 0); };
            }
        }
    }
}
