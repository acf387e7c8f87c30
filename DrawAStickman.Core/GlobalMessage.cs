/*
 * Message wrapping a GlobalEvent, optionally with an Element or a Drawing. Each constructor sets
 * only its own fields and leaves the others null.
 */
using System;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
	public class GlobalMessage : MessageBase
	{
		public GlobalEvent Event;
		public Element Element;
		public Drawing Drawing;

		public GlobalMessage (object sender, GlobalEvent @event) : base(sender)
		{
			Event = @event;
		}

		public GlobalMessage (object sender, GlobalEvent @event, Element element) : base(sender)
		{
			Event = @event;
			Element = element;
		}

		public GlobalMessage (object sender, GlobalEvent @event, Drawing drawing) : base(sender)
		{
			Event = @event;
			Drawing = drawing;
		}

		public GlobalMessage (object sender, string name) : base(sender)
		{
			// The name-only form builds a fresh GlobalEvent whose Type is fixed to "state".
			Event = new GlobalEvent { Name = name, Type = "state" };
		}
	}
}
