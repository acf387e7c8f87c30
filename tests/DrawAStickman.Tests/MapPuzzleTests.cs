/*
 * Runs the program onto the map, calls a setup once there, and then runs a list of steps in order,
 * each retried on later frames until it returns true. The steps tap the map's buttons through
 * StartPathTests.Tap and read the saved game data. The tests cover buying the puzzle level and
 * finishing it, finishing the winter level twice with its reward paid once, and a failed purchase
 * that opens the diamond store.
 */
using System;
using DrawAStickman.Core;
using Xunit;

namespace DrawAStickman.Tests
{
    // The map's puzzle (its view, buying the puzzle level, playing it) and the winter level, tapped through the map's buttons.
    public class MapPuzzleTests
    {
        static ElementComponent Element(Droid.StickmanGame game, string name) => BridgeLevelTests.Element(game, name);

        // Runs the program onto the map (setup first), then the steps in turn, each until it returns true.
        static void Play(Action<GameDataManager> setup, params Func<Droid.StickmanGame, string, GameDataManager, bool>[] steps)
        {
            // Step 0 means setup has not run yet; step k means steps[k-1] is the one now being
            // tried.
            var step = 0;
            BridgeLevelTests.Play("levelselect", (game, level) =>
            {
                var data = game.Services.GetService<GameDataManager>();
                // Setup waits for the first frame on levelselect, so diamonds are added after the
                // map has loaded.
                if (step == 0 && level == "levelselect")
                {
                    setup(data);
                    step = 1;
                }
                // The while loop lets several steps pass in the same frame when each one is
                // already satisfied.
                while (step > 0 && step <= steps.Length && steps[step - 1](game, level, data))
                    step++;
                return step > steps.Length;
            });
            // On failure, the message names the step that never returned true.
            Assert.True(step > steps.Length, "stopped at step " + step);
        }

        // He stands in the level's exit (x 1100) once he is drawn.
        static bool AtTheExit(Droid.StickmanGame game)
        {
            var stickman = StartPathTests.Level(game).Stickman;
            // He is moved only once he has been drawn (Completed); the method always returns
            // false, so a step using it finishes through its other condition, such as the level
            // change or the achievement.
            if (stickman?.Completed == true)
                stickman.X = 1080 * Screen.Scale;
            return false;
        }

        // Asks for the level until it loads (the game ignores level messages while one loads).
        static bool Again(Droid.StickmanGame game, string level, string next)
        {
            // The level is requested again on every frame until it is current, because a request
            // made while another level loads is ignored.
            if (level != next)
                StartPathTests.Publish(game, "level", next);
            // Always false, so in an `||` chain the step finishes only when its other test holds.
            return false;
        }

        [Fact]
        public void BuyingThePuzzleWith100DiamondsShowsItsLevelButtonAndPuzzleLevelPlayedToItsEndEarnsEveryday()
        {
            string before = null, bought = null;
            // With 100 diamonds the purchase leaves 0, as the "show 0" assertion below records;
            // the puzzle level button is read before and after buying.
            Play(data => data.AddDiamonds(100),
                (game, level, data) => StartPathTests.Tap(Element(game, "puzzle"), "puzzlepressed"),
                (game, level, data) => (before = Element(game, "puzzlelevelbutton").CurrentState.Name) != null && StartPathTests.Tap(Element(game, "puzzlebuybutton"), "buypuzzle"),
                (game, level, data) =>
                {
                    // Read on the frame after the buy tap: the button's state name followed by the
                    // diamonds left.
                    bought = Element(game, "puzzlelevelbutton").CurrentState.Name + " " + data.GameData.Diamonds;
                    return StartPathTests.Tap(Element(game, "puzzlelevelbutton"), "puzzlelevel");
                },
                (game, level, data) => level == "puzzlelevel" && AtTheExit(game) || data.Achievements.Everyday.IsEarned,
                (game, level, data) => level == "levelselect" && data.GameData.LevelRewardsRecieved.Contains("puzzlelevel"));
            Assert.Equal("hidden", before);
            Assert.Equal("show 0", bought);
        }

        [Fact]
        public void WinterLevelPlayedToWinterLevelWinIsCompletedAndTheMapGivesItsFiftyDiamondsOnce()
        {
            var diamonds = "";
            // The `(diamonds += ...) != null` parts always hold; they append the diamond count
            // inside a step's condition. The second visit to the map must show the reward element
            // before the count is read.
            Play(data => { },
                (game, level, data) => StartPathTests.Tap(Element(game, "winter"), "winterpressed"),
                (game, level, data) => StartPathTests.Tap(Element(game, "winter"), "winter_level1"),
                (game, level, data) => level == "winter_level1" && (AtTheExit(game) || Element(game, "gamescreen").IsState("winterlevelwin")),
                (game, level, data) => data.GameData.LevelsCompleted.Contains("winter_level1") && StartPathTests.Tap(Element(game, "gamescreen"), "levelselect"),
                (game, level, data) => level == "levelselect" && data.GameData.LevelRewardsRecieved.Contains("winter_level1") && (diamonds += data.GameData.Diamonds) != null,
                // once more into the winter level and back: no second reward
                (game, level, data) => level == "winter_level1" || Again(game, level, "winter_level1"),
                (game, level, data) => level == "levelselect" && Element(game, "reward")?.CurrentState != null && (diamonds += " " + data.GameData.Diamonds) != null || Again(game, level, "levelselect"));
            // 50 after the first return and still 50 after the second, so the reward was paid
            // once.
            Assert.Equal("50 50", diamonds);
        }

        [Fact]
        public void TheBuyButtonWithTooFewDiamondsLeadsToTheDiamondStore()
        {
            var result = "";
            // 99 is one diamond short of the 100 the purchase costs in the first test.
            Play(data => data.AddDiamonds(99),
                (game, level, data) => StartPathTests.Tap(Element(game, "puzzle"), "puzzlepressed"),
                (game, level, data) => StartPathTests.Tap(Element(game, "puzzlebuybutton"), "buypuzzle"),
                (game, level, data) =>
                {
                    // Recorded on each frame until the store is visible; the diamonds and the
                    // purchase flag must stay unchanged.
                    result = data.GameData.Diamonds + " " + data.GameData.PuzzlePurchased;
                    return data.DiamondStoreVisible;
                });
            Assert.Equal("99 False", result);
        }
    }
}
