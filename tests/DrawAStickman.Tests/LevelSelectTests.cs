/*
 * Drives the running game from the intro into firelevel, moves the drawn stickman to x 1080
 * (scaled) so he completes the level, then goes through titlescreen and publishes startlevel,
 * which the test expects to end on levelselect. On both firelevel and the map it records the
 * stickman's MaxVelocity divided by his Width. It checks the completion record, the opened arrow,
 * the achievement and that the map pace is half the level pace.
 */
using DrawAStickman.Core;
using Xunit;

namespace DrawAStickman.Tests
{
    // The fire level played to its exit, and the map it leads to.
    public class LevelSelectTests
    {
        [Fact]
        public void FireLevelCompletedThroughItsExitOpensThePathAndStartLoadsTheMap()
        {
            GameDataManager data = null;
            float levelPace = 0, mapPace = 0;
            // Run calls this callback repeatedly with the game and the current level name until it
            // returns true.
            var last = StartPathTests.Run((game, level) =>
            {
                data = game.Services.GetService<GameDataManager>();
                switch (level)
                {
                    case "introlevel":
                        StartPathTests.Publish(game, "level", "firelevel");
                        break;
                    case "firelevel":
                        // he stands in the exit, past the gate
                        var stickman = StartPathTests.Level(game).Stickman;
                        // He is moved only until the game records the level as completed; after
                        // that the title screen is requested instead.
                        if (stickman != null && stickman.Completed && !data.GameData.LevelsCompleted.Contains("firelevel"))
                        {
                            // Dividing by width makes the pace independent of the drawn size; for
                            // example, a level pace of 0.2 calls for a map pace of 0.1, compared
                            // to three decimals.
                            levelPace = stickman.MaxVelocity / stickman.Width;
                            // The exit position is given in unscaled units, so it is multiplied by
                            // Screen.Scale.
                            stickman.X = 1080 * Screen.Scale;
                        }
                        else if (data.GameData.LevelsCompleted.Contains("firelevel"))
                            StartPathTests.Publish(game, "level", "titlescreen");
                        break;
                    case "titlescreen":
                        StartPathTests.Publish(game, "level", "startlevel");
                        break;
                    case "levelselect":
                        var walker = StartPathTests.Level(game).Stickman;
                        if (walker != null && walker.Completed)
                            mapPace = walker.MaxVelocity / walker.Width;
                        break;
                }
                // Stops as soon as a map pace has been measured.
                return mapPace > 0;
            });
            Assert.Equal("levelselect", last);
            Assert.Contains("firelevel", data.GameData.LevelsCompleted);
            Assert.True(data.LevelArrowStates.ContainsKey("firelevel>bridgelevel"));
            Assert.True(data.Achievements.FriendOfFrith.IsEarned);
            // on the map he walks at half the pace, for his size, that he walks at in a level
            Assert.Equal(levelPace / 2, mapPace, 3);
        }
    }
}
