/*
 * Message carrying a Trigger together with either an Element or a Drawing. The constructor used
 * decides which one is set, and the other field stays null.
 */
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
	public class TriggerMessage : MessageBase
	{
		public Trigger Trigger;
		public Element Element;
		public Drawing Drawing;

		public TriggerMessage (object sender, Trigger trigger, Element element) : base(sender)
		{
			Trigger = trigger;
			Element = element;
		}

		public TriggerMessage (object sender, Trigger trigger, Drawing drawing) : base(sender)
		{
			Trigger = trigger;
			Drawing = drawing;
		}
	}
}
