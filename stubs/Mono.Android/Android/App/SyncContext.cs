// Stand-in for Xamarin.Android's Android.App.SyncContext: the main thread's SynchronizationContext, whose Post runs the work on the main looper's queue.
using System;
using System.Threading;

namespace Android.App
{
    sealed class SyncContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state)
        {
            ActivityThread.Post(() => d(state));
        }
    }
}
