using System.Reflection;
using System.Threading.Tasks;
using DrawAStickman.Core;
using DrawAStickman.Droid;
using Microsoft.Xna.Framework;
using Xunit;

// The tests share process-wide state (Game.Activity, the game window, the main thread's queue): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrawAStickman.Tests
{
    public class HostTests
    {
        // The host installs the app from its manifest and starts it as Android would: the Application, SplashActivity, then
        // MainActivity, whose OnCreate registers the services and reaches _game.Run(); the first frame runs what was queued for
        // the main thread, and there the game is looked at and stopped.
        [Fact]
        public void HostStartsTheAppAndMainActivityRunsTheGameWithItsServices()
        {
            // _game is private and stays null until MainActivity.OnCreate assigns it. The poll
            // below waits for that.
            var gameField = typeof(MainActivity).GetField("_game", BindingFlags.NonPublic | BindingFlags.Instance);
            object dataManager = null, messenger = null, purchase = null;
            // Main blocks inside the game loop, so the checks run on another task that waits for
            // MainActivity and its game.
            Task.Run(async () =>
            {
                MainActivity main;
                while ((main = Game.Activity as MainActivity) == null || gameField.GetValue(main) == null)
                    await Task.Delay(20);
                // Services are read and Exit is called on the UI thread, where the first frame
                // runs the queued work.
                main.RunOnUiThread(() =>
                {
                    var game = (Droid.StickmanGame)gameField.GetValue(main);
                    dataManager = game.Services.GetService<GameDataManager>();
                    messenger = game.Services.GetService<IMessengerHub>();
                    purchase = game.Services.GetService<PurchaseService>();
                    game.Exit();
                });
            });

            // Returns only after game.Exit has ended the loop, so the values read above are set by
            // then.
            AndroidHost.Program.Main();

            Assert.NotNull(dataManager);
            Assert.NotNull(messenger);
            Assert.Equal(ChinaMarkets.GameHall, Assert.IsType<AndroidPurchaseService>(purchase).ChineseStore);
        }
    }
}
