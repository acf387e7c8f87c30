/*
 * Message pairing one Event with its bounds rectangle. FiredTriggers is created empty in the
 * constructor, so it is non-null on every new instance.
 */
using System.Collections.Generic;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
	public class EventMessage : MessageBase
	{
		public Microsoft.Xna.Framework.Rectangle Bounds;
		public Event Event;
		public List<TriggerDistance> FiredTriggers;

		public EventMessage (object sender, Event @event, Microsoft.Xna.Framework.Rectangle bounds) : base(sender)
		{
			Bounds = bounds;
			Event = @event;
			FiredTriggers = new List<TriggerDistance> ();
		}
	}
}
