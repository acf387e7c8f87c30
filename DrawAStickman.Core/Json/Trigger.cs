/*
 * Describes a trigger: its type, state, callback name, frame count, string parameters and an
 * int-keyed frame table. The frame table and the parameter list are created empty on first read.
 * Clone copies the fields into a new Trigger but shares the same Frames and Parameters objects
 * with the source.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DrawAStickman.Core.Json
{
	public class Trigger
	{
		private Dictionary<int, Frame> _frames;
		private List<string> _parameters;

		public string Type;
		public string State;
		public string Callback;
		public short MaxFrame;

		public List<string> Parameters 
		{ 
			get { return _parameters ?? (_parameters = new List<string>()); }
			set { _parameters = value; }
		}

		public Dictionary<int, Frame> Frames 
		{
			get { return _frames ?? (_frames = new Dictionary<int, Frame> ()); }
			set { _frames = value; }
		}

		public Trigger Clone()
		{
			// Reading Frames and Parameters here creates them on the source if they were null, so
			// the source and the clone end up holding the same instances.
			var trigger = new Trigger() {
				Type = this.Type,
				State = this.State,
				Frames = this.Frames,
				Callback = this.Callback,
				MaxFrame = this.MaxFrame,
				Parameters = this.Parameters
			};

			return trigger;
		}

		public override string ToString ()
		{
			StringBuilder sb = new StringBuilder ();
			sb.AppendLine ("[Trigger]");

			sb.Append ("Type: ");
			sb.AppendLine (this.Type);

			sb.Append ("State: ");
			// When Callback is set it is written right before State with no separator; for
			// example, Callback "cb" and State "on" give "State: cbon".
			if (!string.IsNullOrEmpty(Callback))
				sb.Append (Callback);
			sb.AppendLine (this.State);

			sb.AppendLine ("Frames: ");
			foreach (KeyValuePair<int, Frame> frame in Frames) {
				sb.AppendLine (frame.ToString ());
			}

			return sb.ToString ();
		}
	}
}
