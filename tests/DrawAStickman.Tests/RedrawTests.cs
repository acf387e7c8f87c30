/*
 * Drives the running program through StartPathTests.Run. One test goes from firelevel into
 * redraw_level, sets two strokes, publishes stickmandrawdone, and expects firelevel to load again
 * with the save file on disk and two strokes both saved and shown. A theory sets a diamond count
 * and taps three store buttons in turn: 150 buys pack 2 and leaves 50, while 99 buys nothing and
 * keeps 99.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DrawAStickman.Core;
using Microsoft.Xna.Framework;
using Xunit;
using static DrawAStickman.Tests.StartPathTests;

namespace DrawAStickman.Tests
{
    // Redrawing the stickman (redraw_level) and the drawing store, through the program as the host runs it.
    public class RedrawTests
    {
        /// <summary>
        /// The drawing store component is private to LevelComponent, so it is read by reflection.
        /// </summary>
        static readonly FieldInfo StoreField = typeof(LevelComponent).GetField("_drawingStore", BindingFlags.NonPublic | BindingFlags.Instance);

        [Fact]
        public void AStickmanDrawnInRedrawLevelIsSavedAndThePreviousLevelLoads()
        {
            var step = 0;
            var savedOnDisk = false;
            int savedLines = 0, shownLines = 0;
            // Run's result must be firelevel, the level the callback was on when it returned true.
            Assert.Equal("firelevel", Run((game, level) =>
            {
                var levelComponent = StartPathTests.Level(game);
                // Step 0 keeps requesting firelevel until it is current, then asks for
                // redraw_level.
                if (step == 0 && level != "firelevel")
                    Publish(game, "level", "firelevel");
                else if (step == 0)
                {
                    Publish(game, "level", "redraw_level"); // as the pause screen's redraw confirm does
                    step = 1;
                }
                else if (step == 1 && level == "redraw_level")
                {
                    // two strokes drawn, then OK
                    levelComponent.Stickman.Nodes = new List<List<Vector2>> { new() { new(600, 200), new(600, 450) }, new() { new(500, 300), new(700, 300) } };
                    Publish(game, "state", "stickmandrawdone");
                    step = 2;
                }
                else if (step == 2 && level == "firelevel")
                {
                    // Path.Combine throws when XDG_DATA_HOME is not set, so the test needs that
                    // variable.
                    savedOnDisk = File.Exists(Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "com.alsavio.drawastickman/files/StickmanEpic/SavedGames/stickmanSave.xml"));
                    // Both counts are expected to be 2: the strokes kept by the data manager and
                    // the ones on the stickman now shown.
                    savedLines = game.Services.GetService<GameDataManager>().StickmanNodes.Count;
                    shownLines = levelComponent.Stickman.Nodes.Count;
                    return true;
                }
                return false;
            }));
            Assert.True(savedOnDisk);
            Assert.Equal(2, savedLines);
            Assert.Equal(2, shownLines);
        }

        [Theory]
        [InlineData(150, true, 50)]
        [InlineData(99, false, 99)]
        public void PackTwoOfTheDrawingStoreIsBoughtWithEnoughDiamonds(int diamonds, bool owned, int left)
        {
            // Opening the store, choosing pack 2 and confirming, each tapped only once its button
            // shows.
            var buttons = new[] { "show", "pack2clicked", "purchaseselected" };
            var pressed = 0;
            GameDataManager data = null;
            Run((game, level) =>
            {
                data = game.Services.GetService<GameDataManager>();
                // The diamonds are reset on every frame until the first tap lands, so the purchase
                // starts from exactly this count.
                if (pressed == 0)
                    data.SetDiamonds(diamonds);
                // Tap returns false while the button is not shown, so a button counts as pressed
                // only when it is actually tapped.
                if (Tap(game, buttons[pressed]))
                    pressed++;
                return pressed == buttons.Length;
            });
            Assert.Equal(owned, data.GameData.DrawPacksOwned.Contains(2));
            Assert.Equal(left, data.GameData.Diamonds);
        }

        // Taps the shown button of the level's UI or drawing store whose click publishes `name`; false while none shows.
        static bool Tap(Game game, string name)
        {
            var level = StartPathTests.Level(game);
            // The store component is appended to the UI elements; Any stops at the first element
            // whose tap succeeds.
            return level.UIElements.Append((ElementComponent)StoreField.GetValue(level)).Any(e => StartPathTests.Tap(e, name));
        }
    }
}
