/*
 * Reacts to "contest" messages: "showentry" shows the entry element, while "hideentry" and
 * "submit" both publish state events that hide the color menu and end the contest, then either
 * step back from the redraw level or ask the game for a contest-share screenshot.
 */
using Microsoft.Xna.Framework.Input.Touch;
using System;

namespace DrawAStickman.Core
{
	public class ContestEntryComponent : ElementComponent
	{
		public ContestEntryComponent(Microsoft.Xna.Framework.Game game) : base(game)
		{
			Messenger.Subscribe<GlobalMessage>("contest", OnContestMessage);
		}

		protected override void Dispose(bool disposing)
		{
			Messenger.Unsubscribe<GlobalMessage>("contest", OnContestMessage);
		}

		public void OnContestMessage(GlobalMessage message)
		{
			switch (message.Event.Name)
			{
				case "showentry":

					SetState("show", false);
					break;
				case "hideentry":

					PublishGlobalEvent("state", "hidecolormenu");
					PublishGlobalEvent("state", "stickmancontestdone");

					// Only dismissing from the redraw level steps back a level; submitting never
					// does.
					if (GameDataManager.CurrentLevel == "redraw_level")
					{
						PublishGlobalEvent("level", "previouslevel");
					}
					break;
				case "submit":
				
					PublishGlobalEvent("state", "hidecolormenu");
					PublishGlobalEvent("state", "stickmancontestdone");

					(Game as StickmanGame).RequestScreenShot(ShareOptions.Contest);
					break;
			}
		}
	}
}
