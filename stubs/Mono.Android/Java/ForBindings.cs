// Stand-in for the java.* and org.* classes of the Android platform that the Java bindings name (peers only, no Java behaviour).
using System;
using System.Globalization;
using Android.Runtime;

namespace Java.Lang
{
    // A java.lang.Long made in C# holds its value on the C# side, which is its Java side here.
    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed partial class Long : Object
    {
        readonly long value;

        public Long(long value) { this.value = value; }

        public Long(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>
        /// A Long made from a handle keeps value 0 and prints "0", where Mono.Android asks the Java
        /// object for its text.
        /// </summary>
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed partial class Integer : Object
    {
        public Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed partial class Boolean : Object
    {
        public Boolean(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract partial class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed partial class Class : Object
    {
        public Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/StackTraceElement", DoNotGenerateAcw = true)]
    public sealed partial class StackTraceElement : Object
    {
        public StackTraceElement(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Thread", DoNotGenerateAcw = true)]
    public partial class Thread : Object
    {
        public Thread(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        [Register("java/lang/Thread$UncaughtExceptionHandler", "", "")]
        public partial interface IUncaughtExceptionHandler : IJavaObject { }
    }

    [Register("java/lang/CharSequence", "", "")]
    public partial interface ICharSequence : IJavaObject { }

    [Register("java/lang/Runnable", "", "")]
    public partial interface IRunnable : IJavaObject { }

    [Register("java/lang/Cloneable", "", "")]
    public partial interface ICloneable : IJavaObject { }
}

namespace Java.Lang.Annotation
{
    [Register("java/lang/annotation/Annotation", "", "")]
    public partial interface IAnnotation : IJavaObject { }
}

namespace Java.Lang.Reflect
{
    [Register("java/lang/reflect/AnnotatedElement", "", "")]
    public partial interface IAnnotatedElement : IJavaObject { }
}

namespace Java.Util
{
    [Register("java/util/Date", DoNotGenerateAcw = true)]
    public partial class Date : Java.Lang.Object
    {
        public Date(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/util/TimerTask", DoNotGenerateAcw = true)]
    public abstract partial class TimerTask : Java.Lang.Object
    {
        protected TimerTask(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public abstract void Run();
    }

    [Register("java/util/EnumMap", DoNotGenerateAcw = true)]
    public partial class EnumMap : Java.Lang.Object
    {
        public EnumMap(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Java.Util.Concurrent.Atomic
{
    [Register("java/util/concurrent/atomic/AtomicLong", DoNotGenerateAcw = true)]
    public partial class AtomicLong : Java.Lang.Object
    {
        public AtomicLong(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Java.Net
{
    [Register("java/net/URI", DoNotGenerateAcw = true)]
    public sealed partial class URI : Java.Lang.Object
    {
        public URI(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Org.W3c.Dom
{
    [Register("org/w3c/dom/Document", "", "")]
    public partial interface IDocument : IJavaObject { }

    [Register("org/w3c/dom/Element", "", "")]
    public partial interface IElement : IJavaObject { }
}

namespace Org.Apache.Http
{
    [Register("org/apache/http/HttpEntity", "", "")]
    public partial interface IHttpEntity : IJavaObject { }

    [Register("org/apache/http/HttpResponse", "", "")]
    public partial interface IHttpResponse : IJavaObject { }
}
