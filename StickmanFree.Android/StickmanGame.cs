/*
 * Android game subclass that wires free-version services: an empty purchase service,
 * Renratec-backed ads, Google Play store links, and a Sony-device flag.
 */
using Android.OS;
using DrawAStickman.Core;

using Microsoft.Xna.Framework;

namespace DrawAStickman.Droid
{
	public class StickmanGame : Core.StickmanGame
	{
		protected override void SetPurchaseService()
		{
			_purchaseService = new EmptyPurchaseService();
			Services.AddService<AdService>(new AndroidAdService(new RenratecAdProvider(this)));
			_appStoreService = new GooglePlayAppStoreService(this);
			AppStore = Core.AppStore.GooglePlay;
			// Lowercasing the manufacturer lets any casing of the name match.
			Core.StickmanGame.IsSonyDevice = Build.Manufacturer.ToLowerInvariant().Contains("sony");
			Services.AddService<IPurchaseService>(_purchaseService);
			Services.AddService<IAppStoreService>(_appStoreService);
		}
	}
}
