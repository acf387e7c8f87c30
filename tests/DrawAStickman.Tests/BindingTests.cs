using System;
using System.IO;
using Com.Google.Analytics.Tracking.Android;
using Com.Ixrerex.Securitypay;
using TalkingGame;
using Xunit;

namespace DrawAStickman.Tests
{
    public class BindingTests
    {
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

        class PayCallback : Java.Lang.Object, IPayCallback
        {
            public int? ResultCode;
            public void OnPayCallback(int resultCode, string reason, string traceId) => ResultCode = resultCode;
        }

        [Fact]
        public void TrackEventReachesJavaWithItsFourArguments()
        {
            var tracker = GoogleAnalytics.GetInstance(null).GetTracker("UA-TEST-1");

            var log = JavaLog(() => tracker.TrackEvent("Level Complete", "1-1", "Completed", new Java.Lang.Long(1)));

            Assert.Contains("java: com/google/analytics/tracking/android/Tracker.trackEvent(Level Complete, 1-1, Completed, 1)", log);
        }

        [Fact]
        public void PayAnswersUnpaidThroughTheCallback()
        {
            var callback = new PayCallback();

            MobilePayer.Pay("{\"PayCode\":\"001\"}", null, callback, 2000);

            Assert.NotNull(callback.ResultCode);
            Assert.NotEqual(ReturnCode.PayMsgSuccess, callback.ResultCode.Value);
        }

        [Fact]
        public void MissionBeginReachesJava()
        {
            var log = JavaLog(() => TDGAMission.OnBegin("1-1"));

            Assert.Contains("java: com/tendcloud/tenddata/TDGAMission.onBegin(1-1)", log);
        }
    }
}
