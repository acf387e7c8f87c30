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
                        if (stickman != null && stickman.Completed && !data.GameData.LevelsCompleted.Contains("firelevel"))
                            stickman.X = 1080 * Screen.Scale;
                        else if (data.GameData.LevelsCompleted.Contains("firelevel"))
                            StartPathTests.Publish(game, "level", "titlescreen");
                        break;
                    case "titlescreen":
                        StartPathTests.Publish(game, "level", "startlevel");
                        break;
                }
                return level == "levelselect";
            });
            Assert.Equal("levelselect", last);
            Assert.Contains("firelevel", data.GameData.LevelsCompleted);
            Assert.True(data.LevelArrowStates.ContainsKey("firelevel>bridgelevel"));
            Assert.True(data.Achievements.FriendOfFrith.IsEarned);
        }
    }
}
