/*
 * Sends players to Google Play by building market URIs and handing them to the game's file
 * service. Open and Review both open the same details page for a bundle id.
 */
using DrawAStickman.Core;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Droid
{
	public class GooglePlayAppStoreService : IAppStoreService
	{
		private const string Prefix = "market://details?id=";
		private const string PublisherUrl = "market://search?q=pub:Alsavio";
		private readonly IFileService _fileService;

		public GooglePlayAppStoreService(Game game)
		{
			// The file service is looked up once here, so it must already be registered on the
			// game.
			_fileService = game.Services.GetService<IFileService>();
		}

		public void Open(string bundleId)
		{
			_fileService.OpenURL(Prefix + bundleId);
		}

		public void Review(string bundleId)
		{
			_fileService.OpenURL(Prefix + bundleId);
		}

		public void MoreGames()
		{
			_fileService.OpenURL(PublisherUrl);
		}
	}
}
