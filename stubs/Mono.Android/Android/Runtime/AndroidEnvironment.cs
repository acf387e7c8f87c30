// Stand-in for Mono.Android's Android.Runtime.AndroidEnvironment: the event raised for an exception that would cross into Java.
using System;

namespace Android.Runtime
{
    public static partial class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;
    }

    public partial class RaiseThrowableEventArgs : EventArgs
    {
        public Exception Exception { get; }
    }
}
