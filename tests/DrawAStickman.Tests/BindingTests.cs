/*
 * Checks that two binding calls, Tracker.TrackEvent and TDGAMission.OnBegin, reach the Java side.
 * It captures everything written to Console during the call and looks for the expected "java:" log
 * line with the arguments as Java received them.
 */
using System;
using System.IO;
using Com.Google.Analytics.Tracking.Android;
using TalkingGame;
using Xunit;

namespace DrawAStickman.Tests
{
    // Tests that redirect Console (where the Java side logs) share this collection, so they do not run at the same time.
    [Collection("Console")]
    public class BindingTests
    {
        /// <summary>
        /// Console.Out is put back in finally, so an action that throws still leaves later output
        /// going to the real console.
        /// </summary>
        static string JavaLog(Action action)
        {
            var log = new StringWriter();
            var console = Console.Out;
            Console.SetOut(log);
            try {
                action();
            } finally {
                Console.SetOut(console);
            }
            return log.ToString();
        }

        [Fact]
        public void TrackEventReachesJavaWithItsFourArguments()
        {
            var tracker = GoogleAnalytics.GetInstance(null).GetTracker("UA-TEST-1");

            // The Java.Lang.Long argument must show in the log as a plain 1.
            var log = JavaLog(() => tracker.TrackEvent("Level Complete", "1-1", "Completed", new Java.Lang.Long(1)));

            Assert.Contains("java: com/google/analytics/tracking/android/Tracker.trackEvent(Level Complete, 1-1, Completed, 1)", log);
        }

        [Fact]
        public void MissionBeginReachesJava()
        {
            var log = JavaLog(() => TDGAMission.OnBegin("1-1"));

            Assert.Contains("java: com/tendcloud/tenddata/TDGAMission.onBegin(1-1)", log);
        }
    }
}
