using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DrawAStickman.Core;
using DrawAStickman.Core.Json;
using DrawAStickman.Droid;
using Microsoft.Xna.Framework;
using Xunit;

namespace DrawAStickman.Tests
{
    // The start path through the program as the host runs it, each from a fresh save (FilesDir in a temporary data folder).
    public class StartPathTests
    {
        /// <summary>
        /// Private members reached by reflection; a rename in the game or in MonoGame shows up here
        /// as a null field.
        /// </summary>
        static readonly FieldInfo GameField = typeof(MainActivity).GetField("_game", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly FieldInfo ContextsField = typeof(Microsoft.Xna.Framework.Graphics.GraphicsDevice).GetField("_disposeContexts", BindingFlags.NonPublic | BindingFlags.Static);
        static readonly FieldInfo LevelField = typeof(Core.StickmanGame).GetField("_levelComponent", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly MethodInfo OnClicked = typeof(SpriteComponent).GetMethod("OnClicked", BindingFlags.NonPublic | BindingFlags.Instance);

        [Fact]
        public void AFreshSaveLoadsTheIntro()
        {
            // A fresh save has no stickman, so the first level up is the intro; the run ends on
            // that first frame.
            Assert.Equal("introlevel", Run((game, level) => level != null));
        }

        [Fact]
        public void WithAStickmanAndAFriendSavedFirstLevelIsTheTitleScreen()
        {
            Assert.Equal("titlescreen", Run((game, level) =>
            {
                if (level == "introlevel")
                {
                    var data = game.Services.GetService<GameDataManager>();
                    // One stroke of two points, shared by both lists, is enough to count as a
                    // stickman and a friend.
                    data.StickmanNodes = data.FriendNodes = new List<List<Vector2>> { new List<Vector2> { Vector2.Zero, Vector2.One } };
                    data.GameData.FriendName = "BO";
                    data.SaveStickman(Rectangle.Empty);
                    data.SaveFriend();
                    data.SaveGame();
                    // firstlevel makes the game pick the starting level from the saved data, now
                    // the title screen.
                    Publish(game, "level", "firstlevel");
                }
                return level == "titlescreen";
            }));
        }

        [Fact]
        public void StartOnTheTitleScreenLoadsFireLevel()
        {
            Assert.Equal("firelevel", Run((game, level) =>
            {
                // while a level loads, the game ignores level messages
                if (level == "firelevel")
                    return true;
                // Published again every 100 ms until taken, since a level message sent during a
                // load is dropped.
                Publish(game, "level", level == "titlescreen" ? "startlevel" : "titlescreen");
                return false;
            }));
        }

        // The level on screen.
        internal static LevelComponent Level(Game game) => (LevelComponent)LevelField.GetValue(game);

        // Taps the button of the element's current state whose click publishes `name`; false while none shows.
        internal static bool Tap(ElementComponent element, string name)
        {
            // A null element or state gives no button, so the tap reports false and the caller
            // retries.
            var button = element?.StateComponent?.Sprites.FirstOrDefault(s => s.Sprite.ClickState?.Name == name);
            if (button != null)
                OnClicked.Invoke(button, null);
            return button != null;
        }

        internal static void Publish(Game game, string type, string name)
        {
            game.Services.GetService<IMessengerHub>().Publish(type, new GlobalMessage(game, new GlobalEvent { Type = type, Name = name }));
        }

        // A game that has run is disposed (DesktopGL's `using (game) game.Run();`), and its GL context let go: MonoGame DesktopGL
        // deletes a disposed device's context in the next game's loop, after SDL has been shut and opened again, which crashes.
        static void Dispose(AndroidGameActivity activity)
        {
            // The `is` test is false when no activity has run yet, so only the contexts list is
            // cleared.
            if (activity is MainActivity main)
                (GameField.GetValue(main) as Game)?.Dispose();
            ((System.Collections.IList)ContextsField.GetValue(null)).Clear();
        }

        // Runs the program; once a level is up, step sees the game and the level's name on the game thread until it says done
        // (or a minute passes); then the game stops. Returns the last level's name.
        internal static string Run(Func<Droid.StickmanGame, string, bool> step)
        {
            // Each run gets a new data folder, so every test starts from a fresh save; the finally
            // block restores the old value and deletes the folder.
            var home = Directory.CreateTempSubdirectory().FullName;
            var oldHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            string last = null;
            // Activity of the previous run; the loop below waits for a new MainActivity whose game
            // exists.
            var before = Game.Activity;
            Dispose(before);
            Task.Run(async () =>
            {
                MainActivity main;
                while ((main = Game.Activity as MainActivity) == null || main == before || GameField.GetValue(main) == null)
                    await Task.Delay(20);
                // Time cap: past it the game exits whether or not step said done, and the caller
                // sees the level reached.
                var end = DateTime.Now.AddMinutes(1);
                var done = false;
                while (!done)
                {
                    // Queued to the game thread; done is checked inside too, so a callback already
                    // queued can't call step or Exit again.
                    main.RunOnUiThread(() =>
                    {
                        var game = (Droid.StickmanGame)GameField.GetValue(main);
                        last = Level(game)?.LevelName;
                        if (!done && ((last != null && step(game, last)) || DateTime.Now > end))
                        {
                            done = true;
                            game.Exit();
                        }
                    });
                    // Step is called at most once per 100 ms, not once per frame.
                    await Task.Delay(100);
                }
            });
            try
            {
                // Blocks until game.Exit above ends the loop.
                AndroidHost.Program.Main();
            }
            finally
            {
                // Disposed here so the next run's loop never deletes this run's GL context.
                Dispose(Game.Activity);
                Game.Activity = null; // the app's process has ended
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldHome);
                Directory.Delete(home, true);
            }
            return last;
        }
    }
}
