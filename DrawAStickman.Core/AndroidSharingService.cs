using Android.App;
using Android.Content;
using Microsoft.Xna.Framework;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
    /// <summary>
    /// Ends a share when the activity it was shared through returns
    /// </summary>
    public class AndroidSharingService
    {
        /// <summary>
        /// The request code a share activity is started with
        /// </summary>
        public const int ShareRequestCode = 0x5348;

        readonly Game _game;

        public AndroidSharingService(Game game)
        {
            _game = game;
        }

        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Other request codes are ignored. The result code and data are never read, so a
            // cancelled share also publishes "finished".
            if (requestCode != ShareRequestCode)
                return;

            _game.Services.GetService<IMessengerHub>().Publish("share", new GlobalMessage(this, new GlobalEvent { Type = "share", Name = "finished" }));
        }
    }
}
