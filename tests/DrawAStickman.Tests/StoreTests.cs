/*
 * Each test starts the program through StartPathTests.Run and uses Play to reach firelevel. Play
 * then runs a list of steps once per frame on the game thread, and the game exits when the last
 * step returns true. Steps read private fields of the game, level and carousels by reflection, and
 * tap buttons through StartPathTests.Tap. Values are copied into captured locals while the game
 * runs and asserted only after Run has returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DrawAStickman.Core;
using DrawAStickman.Droid;
using Xunit;

namespace DrawAStickman.Tests
{
    // The hint book, the power-up store and the diamond store through the program as it runs, in firelevel; the buttons are
    // tapped through their sprites (the click their data publishes), diamonds are given through the game's GameDataManager.
    public class StoreTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Reflection handles for private fields. GetField returns null if a name no longer
        /// matches, so the later GetValue calls would throw.
        /// </summary>
        static readonly FieldInfo PowerUpStoreField = typeof(Core.StickmanGame).GetField("_powerUpStore", Private);
        static readonly FieldInfo DiamondStoreField = typeof(Core.StickmanGame).GetField("_diamondStore", Private);
        static readonly FieldInfo ConfirmField = typeof(Core.StickmanGame).GetField("_powerUpConfirm", Private);
        static readonly FieldInfo HintMenuField = typeof(LevelComponent).GetField("_hintMenu", Private);
        static readonly FieldInfo ItemsField = typeof(CarouselGroup).GetField("_carouselItems", Private);

        // Goes to firelevel (setup runs first, on the intro), then runs the steps in turn, each until it returns true.
        static void Play(Action<GameDataManager> setup, params Func<Droid.StickmanGame, GameDataManager, bool>[] steps)
        {
            // One-based index of the next step, shared by every frame's callback.
            var step = 0;
            StartPathTests.Run((game, level) =>
            {
                var data = game.Services.GetService<GameDataManager>();
                if (level != "firelevel")
                {
                    // Setup runs only while step is still 0. The post-increment moves it off 0, so
                    // later frames spent outside firelevel never repeat setup.
                    if (step++ == 0)
                        setup(data);
                    // Published again on every frame until firelevel is the level on screen.
                    StartPathTests.Publish(game, "level", "firelevel");
                    return false;
                }
                // If the first frame seen is already firelevel, setup never ran and step is still
                // 0. This lifts it to 1 so the first step runs.
                step = Math.Max(step, 1);
                // Several steps can pass in one frame, and a step that returns false is retried
                // next frame. With three steps where the first two return true and the third
                // false, step ends at 3 and the third runs again on the next frame.
                while (step <= steps.Length && steps[step - 1](game, data))
                    step++;
                return step > steps.Length;
            });
            // Run also ends after a minute. In that case step is not past the end, and the message
            // shows which step never passed.
            Assert.True(step > steps.Length, "stopped at step " + step);
        }


        /// <summary>
        /// First throws if the level has no element named ui_store.
        /// </summary>
        static ElementComponent Store(Droid.StickmanGame game) => StartPathTests.Level(game).UIElements.First(e => e.Element.Name == "ui_store");
        static HintMenuComponent HintMenu(Droid.StickmanGame game) => (HintMenuComponent)HintMenuField.GetValue(StartPathTests.Level(game));
        /// <summary>
        /// Reads the carousel items of the store held in the given game field, then picks one by
        /// element name.
        /// </summary>
        static ElementComponent Item(Droid.StickmanGame game, FieldInfo store, string name) =>
            ((List<ElementComponent>)ItemsField.GetValue(store.GetValue(game))).First(e => e.Element.Name == name);

        [Fact]
        public void ThePowerUpStoreSellsAnArmorForItsDiamonds()
        {
            // -1 marks a value that was never recorded, so it cannot be confused with 0.
            int diamonds = -1, armor = -1;
            Play(data => data.AddDiamonds(100),
                (game, data) => StartPathTests.Tap(Store(game), "showpowerups"),
                (game, data) => data.PowerUpStoreVisible && StartPathTests.Tap(Item(game, PowerUpStoreField, "armor"), "buythis"),
                (game, data) =>
                {
                    var confirm = (ElementComponent)ConfirmField.GetValue(game);
                    // Waits until the store has closed and the confirmation is in its show state
                    // before reading the totals.
                    if (data.PowerUpStoreVisible || !confirm.IsState("show"))
                        return false;
                    diamonds = data.GameData.Diamonds;
                    armor = data.PowerUpsOwned[PowerUp.Armor];
                    // The next step waits for the confirmation to reach its hide state.
                    return StartPathTests.Tap(confirm, "hide");
                },
                (game, data) => ((ElementComponent)ConfirmField.GetValue(game)).IsState("hide"));
            Assert.Equal(0, diamonds);
            Assert.Equal(1, armor);
        }

        // firelevel's hints are free: the icon (shown once the tutorial is complete) opens the book; a page turns; it closes.
        [Fact]
        public void TheHintIconOpensTheFreeHintBookInFireLevel()
        {
            var closed = "";
            Play(data =>
                {
                    data.GameData.Tutorial1Complete = true;
                    data.AddDiamonds(100);
                },
                (game, data) => StartPathTests.Tap(HintMenu(game), "hinticonpressed"),
                (game, data) => HintMenu(game).IsState("showhintbook") && HintMenu(game).InUse && StartPathTests.Tap(HintMenu(game), "right"),
                (game, data) => HintMenu(game).IsState("right") && StartPathTests.Tap(HintMenu(game), "hintbookclose"),
                (game, data) =>
                {
                    // Records InUse and the diamonds together. "False 100" means the book is no
                    // longer in use and none of the 100 diamonds were spent.
                    closed = HintMenu(game).InUse + " " + data.GameData.Diamonds;
                    return HintMenu(game).IsState("hintbookclose");
                });
            Assert.Equal("False 100", closed);
        }

        // The buy screen (a level whose hints are not free shows it on the icon) takes 100 diamonds for the level's book.
        [Fact]
        public void BuyingAHintTakes100DiamondsAndOpensTheBook()
        {
            var diamonds = -1;
            var purchased = false;
            Play(data => data.AddDiamonds(100),
                (game, data) =>
                {
                    // Opens the buy screen by message rather than through the icon, then passes at
                    // once so the next frame checks its state.
                    StartPathTests.Publish(game, "state", "hintmenu");
                    return true;
                },
                (game, data) => HintMenu(game).IsState("hintmenu") && StartPathTests.Tap(HintMenu(game), "buyhint"),
                (game, data) =>
                {
                    diamonds = data.GameData.Diamonds;
                    // A purchase is recorded under the level's name.
                    purchased = data.GameData.HintsPurchased.Contains("firelevel");
                    return HintMenu(game).IsState("showhintbook");
                });
            Assert.Equal(0, diamonds);
            Assert.True(purchased);
        }

        [Fact]
        public void ADiamondPurchaseAnsweredUnpaidEndsTheSpinnerWithTheDiamondsUnchanged()
        {
            // The assignment inside the step's condition records the spinner, and the step passes
            // only if it is on right after the tap.
            bool spinning = false, storeOpen = false;
            var diamonds = -1;
            Play(data => { },
                (game, data) => StartPathTests.Tap(Store(game), "showpurchases"),
                (game, data) => data.DiamondStoreVisible && StartPathTests.Tap(Item(game, DiamondStoreField, "diamonds1"), "buythis") && (spinning = data.Spinning),
                (game, data) =>
                {
                    diamonds = data.GameData.Diamonds;
                    storeOpen = data.DiamondStoreVisible;
                    // Diamonds and store visibility are taken on each frame, so the values kept
                    // are those from the frame where the spinner has stopped.
                    return !data.Spinning;
                });
            Assert.True(spinning);
            // There is no setup, so the save in Run's empty data folder starts with 0 diamonds.
            Assert.Equal(0, diamonds);
            Assert.True(storeOpen);
        }

        // A test's own paid answer, on the pay callback before the stand-in's: the purchase is processed and its diamonds added.
        [Fact]
        public void APaidAnswerAddsTheDiamondsBought()
        {
            var diamonds = -1;
            Play(data => { },
                (game, data) => StartPathTests.Tap(Store(game), "showpurchases"),
                (game, data) =>
                {
                    if (!data.DiamondStoreVisible || !StartPathTests.Tap(Item(game, DiamondStoreField, "diamonds1"), "buythis"))
                        return false;
                    ((AndroidPurchaseService)game.Services.GetService<PurchaseService>()).OnPayCallback(0, null, null);
                    return true;
                },
                (game, data) =>
                {
                    diamonds = data.GameData.Diamonds;
                    return !data.Spinning;
                });
            // Diamonds start at 0, so all 200 come from the diamonds1 purchase.
            Assert.Equal(200, diamonds);
        }
    }
}
