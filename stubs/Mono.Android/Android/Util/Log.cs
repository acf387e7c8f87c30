// Stand-in for Android's android.util.Log: the system log, here standard output.
using System;

namespace Android.Util
{
    public sealed partial class Log
    {
        public static int Info(string tag, string msg)
        {
            var line = "I/" + tag + ": " + msg;
            Console.WriteLine(line);
            return line.Length;
        }
    }
}
