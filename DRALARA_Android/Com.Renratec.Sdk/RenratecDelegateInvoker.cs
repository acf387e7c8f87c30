/*
 * A concrete subclass of RenratecDelegate that wraps an existing Java reference. It hands the
 * handle and ownership to the base constructor and reports itself as ThresholdType.
 */
using System;
using Android.Runtime;

namespace Com.Renratec.Sdk
{
    [Register("com/renratec/sdk/RenratecDelegate", DoNotGenerateAcw = true)]
    internal class RenratecDelegateInvoker : RenratecDelegate
    {
        public RenratecDelegateInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        protected override Type ThresholdType
        {
            get { return typeof(RenratecDelegateInvoker); }
        }
    }
}
