/*
 * Puts the counter element into its "default" state on every "diamonds" or "powerup" message,
 * whatever the message holds; both subscriptions are removed on dispose.
 */
namespace DrawAStickman.Core
{
	public class DiamondCounterComponent : ElementComponent
	{
		public DiamondCounterComponent(Microsoft.Xna.Framework.Game game) : base(game)
		{
			Messenger.Subscribe<GlobalMessage>("diamonds", OnDiamondsMessage);
			Messenger.Subscribe<GlobalMessage>("powerup", OnDiamondsMessage);
		}

		public void OnDiamondsMessage(GlobalMessage message)
		{
			SetState("default", true);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			Messenger.Unsubscribe<GlobalMessage>("diamonds", OnDiamondsMessage);
			Messenger.Unsubscribe<GlobalMessage>("powerup", OnDiamondsMessage);
		}
	}
}
