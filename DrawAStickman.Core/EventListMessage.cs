/*
 * Message carrying a type string, a bounds rectangle and a list of sub-rectangles. The constructor
 * always creates FiredTriggers empty, so it is never null on a new instance.
 */
using System;
using System.Collections.Generic;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
	public class EventListMessage : MessageBase
	{
		public Rectangle Bounds;
		public string Type;
		public List<TriggerDistance> FiredTriggers;

		/// <summary>
		/// This sub-bounds are supposed to be world bounds.
		/// </summary>
		public List<Rectangle> SubBounds;

		public EventListMessage (object sender, string type, Rectangle bounds, List<Rectangle> subBounds) : base(sender)
		{
			Bounds = bounds;
			// The caller's list is stored by reference, not copied, so later changes to it show
			// through this message.
			SubBounds = subBounds;
			Type = type;
			FiredTriggers = new List<TriggerDistance> ();
		}
	}
}
