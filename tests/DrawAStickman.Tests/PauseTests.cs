/*
 * Runs the program from a fresh save. On the intro, each test stores a one-stroke stickman and
 * friend and jumps to the level under test. Pausing is driven by Escape key events raised on the
 * game window by reflection. Buttons are pressed by publishing the GlobalMessage of a sprite's
 * click state. The saved game is read back through IFileService with XmlSerializer to check the
 * mute flags, and the save folder is listed after a delete.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using DrawAStickman.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace DrawAStickman.Tests
{
    // The pause screen in a level and the title's settings, through the program as it runs (StartPathTests.Run), from a fresh save.
    public class PauseTests
    {

        [Fact]
        public void BackInALevelPausesItContinueResumesAndBackPausesAgain()
        {
            // Phase steps: 0 press Escape while not paused, 1 release, 2 click resume once paused,
            // 3 press again once resumed, 4 release, 5 report whether the level is paused again.
            var phase = 0;
            var pausedAgain = false;
            StartPathTests.Run((game, level) =>
            {
                if (level == "introlevel")
                    SaveStickmanAndLoad(game, "firelevel");
                // Nothing happens until firelevel has loaded and its gamescreen UI has a current
                // state.
                if (level != "firelevel" || UI(game, "gamescreen").CurrentState == null)
                    return false;
                // Counts as paused only when the game flag and the pausescreen state agree.
                var paused = game.LevelPaused && UI(game, "gamescreen").CurrentState.Name == "pausescreen";
                switch (phase)
                {
                    case 0: case 3: if (!paused) { Escape(game, true); phase++; } break;
                    case 1: case 4: Escape(game, false); phase++; break;
                    case 2: if (paused) { Click(game, "gamescreen", "resume"); phase++; } break;
                    case 5: return pausedAgain = paused;
                }
                return false;
            });
            Assert.True(pausedAgain);
        }

        [Fact]
        public void SavedMuteFlagsFollowTheSettingsButtons()
        {
            var saved = new List<string>();
            // Each (element, click) pair is clicked only once a sprite with that click shows in
            // the element's current state, and in queue order.
            var clicks = new Queue<(string, string)>(new[] { ("title_bottombar", "pushsettings"), ("ui_mute", "unmuteappear"), ("ui_music", "musicappear"), ("ui_mute", "muteappear") });
            StartPathTests.Run((game, level) =>
            {
                if (level == "introlevel")
                    SaveStickmanAndLoad(game, "titlescreen");
                if (level != "titlescreen")
                    return false;
                var data = Saved(game);
                // Formatted as "Muted MusicMuted", for example "True False".
                var flags = $"{data.Muted} {data.MusicMuted}";
                // Only changes are recorded, so the list holds one entry for each distinct saved
                // state.
                if (saved.LastOrDefault() != flags)
                    saved.Add(flags);
                // Peek reads the pair twice before Dequeue removes it, so the check and the click
                // use the same pair.
                if (clicks.Count > 0 && UI(game, clicks.Peek().Item1).CurrentState?.Sprites.Any(s => s.ClickState.Name == clicks.Peek().Item2) == true)
                    Click(game, clicks.Peek().Item1, clicks.Dequeue().Item2);
                // Ends after the last click once the save shows muted sound with music on.
                return clicks.Count == 0 && flags == "True False";
            });
            // GameHall starts muted (MobilePayer.isCmccMusicEnabled answers false)
            Assert.Equal(new[] { "True True", "False True", "False False", "True False" }, saved);
        }

        [Fact]
        public void DeleteSaveRemovesTheSaveFilesAndLoadsTheIntro()
        {
            var clicked = false;
            string[] left = null;
            StartPathTests.Run((game, level) =>
            {
                if (level == "introlevel" && !clicked)
                    SaveStickmanAndLoad(game, "titlescreen");
                if (level == "titlescreen" && !clicked)
                {
                    var bar = UI(game, "title_bottombar");
                    // Two frames are needed: the first click opens the settings, the second
                    // presses deletesave, and only that second click sets clicked.
                    if (bar.CurrentState?.Name == "default")
                        Click(game, "title_bottombar", "pushsettings");
                    else if (bar.CurrentState?.Name == "pushsettings")
                        clicked = Click(game, "title_bottombar", "deletesave");
                }
                // After the delete, the test waits for the intro to load before listing the files.
                if (level != "introlevel" || !clicked)
                    return false;
                // The names are sorted so the comparison does not depend on the order the
                // directory listing returns.
                left = Directory.GetFiles(Path.Combine(Game.Activity.FilesDir.AbsolutePath, "StickmanEpic", "SavedGames")).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                return true;
            });
            // loading the intro saves a new game
            Assert.Equal(new[] { "savegame.xml", "tracker.xml" }, left);
        }

        static void SaveStickmanAndLoad(Droid.StickmanGame game, string level)
        {
            var data = game.Services.GetService<GameDataManager>();
            // Both properties are assigned the same list: one stroke of two points, from (0,0) to
            // (1,1).
            data.StickmanNodes = data.FriendNodes = new List<List<Vector2>> { new List<Vector2> { Vector2.Zero, Vector2.One } };
            data.SaveStickman(Rectangle.Empty);
            data.SaveFriend();
            // The level is requested by publishing a "level" message named after it.
            StartPathTests.Publish(game, "level", level);
        }

        static ElementComponent UI(Droid.StickmanGame game, string name)
        {
            // First throws when no UI element has that name, which fails the test at once.
            return StartPathTests.Level(game).UIElements.First(e => e.Element.Name == name);
        }

        // A tap on the button of the element's current state whose click is named `click`: the message SpriteComponent.OnClicked sends.
        static bool Click(Droid.StickmanGame game, string element, string click)
        {
            var ui = UI(game, element);
            // Throws when no sprite of the current state has that click, so callers check for the
            // button first when it may not be shown yet.
            var state = ui.CurrentState.Sprites.First(s => s.ClickState.Name == click).ClickState;
            // Published under the click's Type, with the game as sender and the element attached.
            game.Services.GetService<IMessengerHub>().Publish(state.Type, new GlobalMessage(game, state, ui.Element));
            return true;
        }

        // The Escape key on the game window: the device's Back key.
        static void Escape(Game game, bool down)
        {
            // OnKeyDown and OnKeyUp are non-public on GameWindow, so they are reached by
            // reflection; a down must be followed by an up to complete a press.
            typeof(GameWindow).GetMethod(down ? "OnKeyDown" : "OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game.Window, new object[] { new InputKeyEventArgs(Keys.Escape) });
        }

        static SaveGameData Saved(Game game)
        {
            var data = default(SaveGameData);
            // The save file is read through the game's file service and deserialized as XML.
            game.Services.GetService<IFileService>().Read(GameDataManager.GameSaveFile, s => data = (SaveGameData)new XmlSerializer(typeof(SaveGameData)).Deserialize(s));
            return data;
        }
    }
}
