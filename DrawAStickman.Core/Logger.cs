/*
 * Writes informational messages to the Android log under the tag "DrawAStickman", using
 * string.Format when arguments are given.
 */
using Android.Util;

namespace DrawAStickman.Core
{
	public static class Logger
	{
		public static void Log(string text)
		{
			Android.Util.Log.Info ("DrawAStickman", text);
		}

		public static void Log(string format, params object[] args)
		{
			Android.Util.Log.Info ("DrawAStickman", string.Format(format, args));
		}
	}
}
