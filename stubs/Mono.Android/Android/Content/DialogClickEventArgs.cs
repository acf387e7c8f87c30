// Stand-in for Mono.Android's Android.Content.DialogClickEventArgs: which button of a dialog was clicked.
using System;

namespace Android.Content
{
    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}
