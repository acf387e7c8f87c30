// Stand-in for Mono.Android's binding attributes and small runtime types: RegisterAttribute, AnnotationAttribute, IJavaObject, JNINativeWrapper.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed partial class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public sealed partial class AnnotationAttribute : Attribute
    {
        public AnnotationAttribute(string javaName) { JavaName = javaName; }

        public string JavaName { get; }
    }

    public partial interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public static partial class JNINativeWrapper
    {
        // Java calls the returned delegate directly here (no native marshalling layer to wrap it in).
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }
}
