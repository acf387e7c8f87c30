/*
 * Pairs a short index with a file name. The parameterless constructor leaves them at 0 and null.
 */
using System;
using System.Text;
using Android.Util;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Json
{
	public class Sound
	{
		public short Index;
		public string File;

		public Sound ()
		{
		}

		public Sound (short index, string file)
		{
			Index = index;
			File = file;
		}

		public override string ToString ()
		{
			StringBuilder sb = new StringBuilder ();
			sb.AppendLine ("[Sound]");
			sb.Append ("Index: ");
			sb.AppendLine (Index.ToString (System.Globalization.CultureInfo.InvariantCulture));

			// File is left out of the dump when null or empty, while Index always prints.
			if (!string.IsNullOrEmpty (File)) {
				sb.Append ("File: ");
				sb.AppendLine (File);
			}

			return sb.ToString ();
		}
	}
}
