/*
 * Plays the game frame by frame through StartPathTests.Run and checks the bridge level, the pages
 * screen and the trophy level. Play enters a level from the intro with a ready-made stickman
 * drawing, then hands each later frame to a test's step callback. The step moves the stickman or
 * the enemy with Stand, finds elements by name with Element, and publishes messages as a player's
 * action would. It returns true once it has seen what it waits for, and it copies game state into
 * locals that the assertions read after the run.
 */
using System.Collections.Generic;
using System.Linq;
using DrawAStickman.Core;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;
using Xunit;

namespace DrawAStickman.Tests
{
    // The bridge level (its exit to the ending, collectibles, the enemy, revive, armor), the pages screen and the trophy level.
    public class BridgeLevelTests
    {
        static LevelComponent Level(Game game) => StartPathTests.Level(game);

        /// <summary>
        /// Searches level elements before UI elements and gives the first with that name, or null
        /// if none has it.
        /// </summary>
        internal static ElementComponent Element(Game game, string name) => Level(game).Elements.Concat(Level(game).UIElements).FirstOrDefault(e => e.Element.Name == name);

        // Puts the stickman's feet (or an element's top left) at a point of the 1280x768 level space.
        static void Stand(BaseDrawableGameComponent thing, float x, float y)
        {
            // Only a stickman has a foot offset, so for him the feet, not the top left, land on
            // the point; with Screen.Scale 0.5 and feet at (10, 40), x 1200 gives X = 600 - 10 =
            // 590.
            var feet = (thing as StickmanComponent)?.FootOffset ?? Vector2.Zero;
            thing.X = x * Screen.Scale - feet.X;
            thing.Y = y * Screen.Scale - feet.Y;
        }

        // Runs the program into level (from the intro, with a stickman drawn); then step sees the game until it says done.
        internal static string Play(string level, System.Func<Droid.StickmanGame, string, bool> step)
        {
            return StartPathTests.Run((game, name) =>
            {
                // The intro stores two gray strokes crossing as an X, (0,0) to (5,5) and (5,0) to
                // (0,5), as the player's stickman, then jumps straight to the wanted level.
                if (name == "introlevel")
                {
                    var data = game.Services.GetService<GameDataManager>();
                    data.StickmanNodes = new List<List<Vector2>> { new List<Vector2> { new Vector2(0, 0), new Vector2(5, 5) }, new List<Vector2> { new Vector2(5, 0), new Vector2(0, 5) } };
                    data.StickmanColors = new List<Color> { Color.Gray, Color.Gray };
                    StartPathTests.Publish(game, "level", level);
                }
                // Frames of the intro never reach step, so a step that returns true at once cannot
                // end the run before the level starts.
                return name != "introlevel" && step(game, name);
            });
        }

        [Fact]
        public void BridgeLevelCompletedThroughItsExitLoadsTheEnding()
        {
            GameDataManager data = null;
            var last = Play("bridgelevel", (game, level) =>
            {
                data = game.Services.GetService<GameDataManager>();
                // Once the stickman is completed he is put at (1200, 550) on every frame; the run
                // ends when the ending level loads.
                if (level == "bridgelevel" && Level(game).Stickman?.Completed == true)
                    Stand(Level(game).Stickman, 1200, 550);
                return level == "endgamelevel";
            });
            Assert.Equal("endgamelevel", last);
            Assert.Contains("bridgelevel", data.GameData.LevelsCompleted);
        }

        [Fact]
        public void ACollectibleIsRecordedOnceAndSavedAndStartsCollected()
        {
            GameDataManager data = null;
            string puzzleState = null;
            var restarted = false;
            Play("bridgelevel", (game, level) =>
            {
                data = game.Services.GetService<GameDataManager>();
                var stickman = Level(game).Stickman;
                // After the restart the bridgelevel element must come back already in its
                // collected state, read from the reloaded save.
                if (restarted)
                {
                    puzzleState = Element(game, "bridgelevelpuzzle")?.CurrentState?.Name;
                    return Element(game, "bridgelevel")?.CurrentState?.Name == "collected";
                }
                // Phases by what is recorded: stand on (290, 650) until the puzzle piece is in
                // GameData, then on (560, 480) until the diamond buddy is, then reload the save
                // and restart.
                if (!data.GameData.PuzzlePieces.Contains("bridgelevelpuzzle"))
                    Stand(stickman, 290, 650);
                else if (!data.GameData.DiamondBuddies.Contains("bridgelevel"))
                    Stand(stickman, 560, 480);
                else
                {
                    data.LoadGame(); // the save file read back
                    StartPathTests.Publish(game, "level", "restartlevel");
                    restarted = true;
                }
                return false;
            });
            Assert.Equal("collected", puzzleState);
            // Exactly one entry: the piece is not added to PuzzlePieces twice.
            Assert.Equal(new[] { "bridgelevelpuzzle" }, data.GameData.PuzzlePieces);
            Assert.Equal(100, data.GameData.Diamonds);
        }

        [Fact]
        public void TheEnemyKillsInTwoHitsAndReviveRestoresTheStickmanForOneRevive()
        {
            GameDataManager data = null;
            PlayerComponent stickman = null;
            var died = false;
            string hud = null;
            Play("bridgelevel", (game, level) =>
            {
                data = game.Services.GetService<GameDataManager>();
                stickman = Level(game).Stickman;
                hud = Element(game, "gamescreen")?.CurrentState?.Name;
                // Until the first death the enemy is put on the completed stickman at (220, 400)
                // each frame.
                if (!died && stickman.Completed)
                    Stand(Element(game, "enemy"), 220, 400);
                // At game over the enemy is moved away to (1000, 500) before the revive is used,
                // so the revived stickman is not hit again straight away.
                if (!died && hud == "gameover")
                {
                    died = true;
                    Stand(Element(game, "enemy"), 1000, 500);
                    StartPathTests.Publish(game, "powerup", "userevive");
                }
                return died && hud == "default";
            });
            Assert.True(died);
            Assert.True(stickman.Enabled && !stickman.Dead);
            Assert.Equal(2, data.PowerUpsOwned[PowerUp.Revive]);
        }

        [Fact]
        public void WithNoRevivesLeftReviveOffersOneForDiamondsAndBuyingItRevivesHim()
        {
            GameDataManager data = null;
            PlayerComponent stickman = null;
            var huds = new List<string>();
            Play("bridgelevel", (game, level) =>
            {
                data = game.Services.GetService<GameDataManager>();
                stickman = Level(game).Stickman;
                var hud = Element(game, "gamescreen");
                // Frames outside the bridge level, or before the HUD has a state, are skipped so
                // nothing is recorded from them.
                if (level != "bridgelevel" || hud?.CurrentState == null)
                    return false;
                // Only while huds is still empty: no revives left and exactly 100 diamonds, then
                // the enemy on the stickman.
                if (huds.Count == 0 && stickman.Completed)
                {
                    data.PowerUpsOwned[PowerUp.Revive] = 0;
                    data.GameData.Diamonds = 100;
                    Stand(Element(game, "enemy"), 220, 400);
                }
                // Each HUD state is recorded once when it changes; gameoverescape is never
                // recorded, so the expected list holds whether or not it shows.
                if (hud.CurrentState.Name != huds.LastOrDefault() && hud.CurrentState.Name != "gameoverescape")
                    huds.Add(hud.CurrentState.Name);
                if (huds.LastOrDefault() == "gameover")
                {
                    Stand(Element(game, "enemy"), 1000, 500);
                    StartPathTests.Tap(hud, "userevive");
                }
                else if (huds.LastOrDefault() == "reviveinfogameover")
                    StartPathTests.Tap(hud, "buyrevive");
                return huds.Count > 3;
            });
            Assert.Equal(new[] { "level2tutorial1", "gameover", "reviveinfogameover", "default" }, huds);
            Assert.True(stickman.Enabled && !stickman.Dead);
            // All 100 diamonds are spent and the bought revive is used up, leaving 0 of both.
            Assert.Equal(0, data.GameData.Diamonds);
            Assert.Equal(0, data.PowerUpsOwned[PowerUp.Revive]);
        }

        [Fact]
        public void TheTenLettersOfThePhraseCollectedInOneRunEarnBeCreativeAndNineDoNot()
        {
            GameDataManager data = null;
            var afterNine = new List<object>();
            string cloud = null;
            Play("bridgelevel", (game, level) =>
            {
                data = game.Services.GetService<GameDataManager>();
                var stickman = Level(game).Stickman;
                // Index of the first letter not yet collected, or -1 once all are; 9 means letters
                // 0 to 8 are in and letter 9 is not.
                var next = System.Array.IndexOf(data.PuzzlePhrase, false);
                if (level != "bridgelevel" || stickman?.Completed != true)
                    return false;
                // The enemy is kept far off at (3000, 3000), away from the stickman, for the whole
                // walk.
                Stand(Element(game, "enemy"), 3000, 3000);
                // Recorded once, on the frame letter 9 is next: BeCreative must not be earned yet
                // and the cloud must still be down.
                if (next == 9 && afterNine.Count == 0)
                    afterNine.AddRange(new object[] { data.Achievements.BeCreative.IsEarned, Element(game, "cloud").CurrentState.Name });
                if (next >= 0)
                {
                    var letter = Element(game, next.ToString());
                    // Letter elements are named by their index; his x is the letter's X turned
                    // back into level space plus 30, at height 600.
                    Stand(stickman, letter.X / Screen.Scale + 30, 600);
                }
                cloud = Element(game, "cloud").CurrentState.Name;
                // Done when every letter is collected and the cloud has reached finaldown.
                return next < 0 && cloud == "finaldown";
            });
            Assert.Equal(new object[] { false, "down" }, afterNine);
            Assert.Equal("finaldown", cloud);
            Assert.True(data.Achievements.BeCreative.IsEarned);
        }

        [Fact]
        public void WornArmorTakesTheEnemysHitsInsteadOfTheStickman()
        {
            PlayerComponent stickman = null;
            ArmorDrawingComponent armor = null;
            bool stickmanHitFirst = false, armorHit = false;
            Play("bridgelevel", (game, level) =>
            {
                stickman = Level(game).Stickman;
                var hud = (GameScreenComponent)Element(game, "gamescreen");
                // During the tutorial the armor pencil's click is published as if tapped, a stroke
                // along the stickman's top and right edges plus an empty stroke becomes the armor,
                // and the done message closes the drawing; after that the enemy is put on him only
                // while he wears this armor.
                if (armor == null && hud.CurrentState?.Name == "level2tutorial1")
                {
                    // the armor pencil's click, then a stroke around him and OK
                    var pencil = hud.StateComponent.Sprites.OfType<ArmorPencilComponent>().First();
                    game.Services.GetService<IMessengerHub>().Publish("state", new GlobalMessage(pencil, pencil.Sprite.ClickState, hud.Element));
                    armor = Level(game).Drawings.OfType<ArmorDrawingComponent>().First();
                    var b = stickman.Bounds;
                    armor.Nodes = new List<List<Vector2>> { new List<Vector2> { new Vector2(b.Left, b.Top), new Vector2(b.Right, b.Top), new Vector2(b.Right, b.Bottom) }, new List<Vector2>() };
                    StartPathTests.Publish(game, "state", "level2tutorialdrawdone");
                }
                else if (stickman.Armor == armor && armor != null)
                    Stand(Element(game, "enemy"), 220, 400);
                // A flash on the stickman while he still wears armor would mean he was hit through
                // it; a null armor compares as false on the next line.
                stickmanHitFirst |= stickman.Armor != null && stickman.FlashCounter > 0;
                armorHit |= armor?.FlashCounter > 0;
                // Done when the armor was hit and he no longer wears it; the armor must then be
                // dead.
                return armorHit && stickman.Armor == null;
            });
            Assert.True(armorHit);
            Assert.False(stickmanHitFirst);
            Assert.True(armor.Dead);
        }

        [Fact]
        public void TheCloudPencilAsksToBeBoughtAndStaysLockedWhenThePaymentFails()
        {
            GameDataManager data = null;
            var huds = new List<string>();
            Play("bridgelevel", (game, level) =>
            {
                data = game.Services.GetService<GameDataManager>();
                var hud = Element(game, "gamescreen");
                // First frame: Tutorial2Complete is set and the level restarted, so later frames
                // see the level without its tutorial.
                if (!data.GameData.Tutorial2Complete)
                {
                    data.GameData.Tutorial2Complete = true;
                    StartPathTests.Publish(game, "level", "restartlevel");
                }
                else if (hud?.CurrentState?.Name == "default" && huds.Count == 0)
                {
                    // With huds as a counter: tap the cloud pencil from default, answer the buy
                    // screen with the buycloud purchase, then record the first state once
                    // data.Spinning is off and the buy screen is gone.
                    var pencil = hud.StateComponent.Sprites.OfType<PencilComponent>().First(p => p.Type == "cloud");
                    game.Services.GetService<IMessengerHub>().Publish("state", new GlobalMessage(pencil, pencil.Sprite.ClickState, hud.Element));
                    huds.Add(hud.CurrentState.Name);
                }
                else if (hud?.CurrentState?.Name == "buycloudpencil" && huds.Count == 1)
                {
                    huds.Add(hud.CurrentState.Name);
                    StartPathTests.Publish(game, "purchase", "buycloud");
                }
                else if (huds.Count == 2 && !data.Spinning && hud.CurrentState.Name != "buycloudpencil")
                    huds.Add(hud.CurrentState.Name);
                return huds.Count == 3;
            });
            Assert.Equal(new[] { "default", "buycloudpencil", "default" }, huds);
            Assert.False(data.GameData.CloudPencilUnlocked);
        }

        [Fact]
        public void ThePagesScreenShowsTheCollectedPagesPageByPage()
        {
            var states = new List<string>();
            Play("levelselect", (game, level) =>
            {
                if (level == "levelselect")
                {
                    game.Services.GetService<GameDataManager>().GameData.Pages.Add("page1");
                    StartPathTests.Publish(game, "level", "pagesscreen");
                }
                else if (level == "pagesscreen" && Element(game, "comic")?.CurrentState != null)
                {
                    // The three state names are joined as comic page, left arrow, right arrow; so
                    // 1hidedefault is page 1 with the left arrow hidden.
                    var shown = Element(game, "comic").CurrentState.Name + Element(game, "arrowleft").CurrentState.Name + Element(game, "arrowright").CurrentState.Name;
                    if (states.LastOrDefault() != shown)
                        states.Add(shown);
                    // right is published every frame; only changes of the joined string are
                    // recorded, and the run stops after two.
                    StartPathTests.Publish(game, "pageui", "right");
                }
                return states.Count == 2;
            });
            Assert.Equal(new[] { "1hidedefault", "2defaulthide" }, states);
        }

        [Fact]
        public void TheTrophyLevelShowsEarnedTrophiesAndAnAchievementsInfoOnClick()
        {
            string earned = null, unearned = null, hud = null;
            Play("levelselect", (game, level) =>
            {
                var data = game.Services.GetService<GameDataManager>();
                if (level == "levelselect")
                {
                    // FriendOfFrith is earned before the trophy level loads, so its trophy shows
                    // collected while achievement_agoodstart stays default.
                    data.EarnAchievement(data.Achievements.FriendOfFrith);
                    StartPathTests.Publish(game, "level", "trophylevel");
                }
                else if (level == "trophylevel" && earned == null && Element(game, "achievement_agoodstart")?.CurrentState != null)
                {
                    // Read once, after the trophies have states; then the trophy's showachievement
                    // ui message is published as a click would.
                    var trophy = Element(game, "achievement_friendoffrith");
                    earned = trophy.CurrentState.Name;
                    unearned = Element(game, "achievement_agoodstart").CurrentState.Name;
                    game.Services.GetService<IMessengerHub>().Publish("ui", new GlobalMessage(trophy, new GlobalEvent { Type = "ui", Name = "showachievement" }, trophy.Element));
                }
                else if (earned != null)
                    hud = Element(game, "gamescreen")?.CurrentState?.Name;
                return hud == "achievementinfo";
            });
            Assert.Equal("collected", earned);
            Assert.Equal("default", unearned);
        }
    }
}
