/*
 * Provides app-store actions for a game. Open and Review are virtual and empty here. MoreGames
 * opens a fixed web page through the file service, which the constructor takes from the game's
 * service container.
 */
using Microsoft.Xna.Framework;
using Android.Content;

namespace DrawAStickman.Core
{
    public enum AppStore
    {
        GooglePlay,
        Amazon,
        Other
    }

    public interface IAppStoreService
    {
        void Open (string bundleId);

        void Review (string bundleId);

        void MoreGames ();
    }

    public class DefaultAppStoreService : IAppStoreService
    {
        readonly IFileService _fileService;

        public DefaultAppStoreService (Game game)
        {
            // Looked up once, so the file service must be registered in the game's services before
            // this object is built.
            _fileService = game.Services.GetService<IFileService> ();
        }

        public virtual void Open (string bundleId)
        {
        }

        public virtual void Review (string bundleId)
        {
        }

        public void MoreGames ()
        {
            _fileService.OpenURL ("http://www.gamestudio.example/apps/?game=stickmanepic");
        }
    }
}
