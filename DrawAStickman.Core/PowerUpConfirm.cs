/*
 * Confirmation panel that appears when the "powerup" channel sends "showconfirm". When it later
 * switches to its hide state while the current level is "levelselect", it asks the same channel to
 * show the power-ups again before the state is applied.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DrawAStickman.Core
{
	public class PowerUpConfirm : ElementComponent
	{
		public PowerUpConfirm (Game game) : base(game)
		{
			Messenger.Subscribe<GlobalMessage> ("powerup", OnPowerUpMessage);
		}

		public void OnPowerUpMessage(GlobalMessage message)
		{
			string eventName = message.Event.Name;
			switch (eventName)
			{
			case "showconfirm":
				SetState ("show");
				break;
			}
		}

		protected override void ApplyNewState ()
		{
			// Outside level select, hiding sends nothing.
			if (GameDataManager.CurrentLevel == "levelselect" && _newState != null && _newState.Name == "hide")
			{
				PublishGlobalEvent ("powerup", "showpowerups");
			}
			base.ApplyNewState ();
		}

		protected override void Dispose (bool disposing)
		{
			Messenger.Unsubscribe<GlobalMessage> ("powerup", OnPowerUpMessage);
			base.Dispose (disposing);
		}
	}
}
