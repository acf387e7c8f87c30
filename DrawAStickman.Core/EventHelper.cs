/*
 * Turns one game event into trigger notifications. It publishes the event on the messenger under
 * its type, then republishes, nearest first, each trigger that subscribers recorded on the message
 * as a TriggerMessage on the empty-string channel. Fire handles one bounds rectangle and
 * FireEventList handles a list of them.
 */
using System.Collections.Generic;
using System.Linq;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
	public class EventHelper
	{
		private readonly IMessengerHub _messenger;
		/// <summary>
		/// Scratch sets shared by both fire methods, so each Element or Drawing gets at most one
		/// TriggerMessage per call. They are emptied at the end of every call.
		/// </summary>
		private readonly List<Element> _elements = new List<Element>();
		private readonly List<Drawing> _drawings = new List<Drawing>();

		public EventHelper(IMessengerHub messenger)
		{
			_messenger = messenger;
		}

		public void Fire(object sender, Event @event, Rectangle bounds)
		{
			var message = new EventMessage(sender, @event, bounds);
			_messenger.Publish(@event.Type, message);
			// Sorting by ascending Distance lets the closest trigger win when several hit the same
			// element. A trigger whose element was already sent still reaches the drawing branch
			// if it carries a Drawing.
			foreach (var trigger in message.FiredTriggers.OrderBy(t => t.Distance))
			{
				if (trigger.Element != null && !_elements.Contains(trigger.Element))
				{
					_messenger.Publish(string.Empty, new TriggerMessage(this, trigger.Trigger, trigger.Element));
					_elements.Add(trigger.Element);
				}
				else if (trigger.Drawing != null && !_drawings.Contains(trigger.Drawing))
				{
					_messenger.Publish(string.Empty, new TriggerMessage(this, trigger.Trigger, trigger.Drawing));
					_drawings.Add(trigger.Drawing);
				}
			}
			_elements.Clear();
			_drawings.Clear();
		}

		public void FireEventList(object sender, string eventType, Rectangle objectBounds, List<Rectangle> eventBounds)
		{
			var message = new EventListMessage(sender, eventType, objectBounds, eventBounds);
			_messenger.Publish(eventType, message);
			foreach (var trigger in message.FiredTriggers.OrderBy(t => t.Distance))
			{
				if (trigger.Element != null && !_elements.Contains(trigger.Element))
				{
					_messenger.Publish(string.Empty, new TriggerMessage(this, trigger.Trigger, trigger.Element));
					_elements.Add(trigger.Element);
				}
				else if (trigger.Drawing != null && !_drawings.Contains(trigger.Drawing))
				{
					_messenger.Publish(string.Empty, new TriggerMessage(this, trigger.Trigger, trigger.Drawing));
					_drawings.Add(trigger.Drawing);
				}
			}
			_elements.Clear();
			_drawings.Clear();
		}

		public void Dispose()
		{
			_elements.Clear();
			_drawings.Clear();
		}
	}
}
