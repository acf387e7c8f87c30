// Stand-in for Android's android.app.AlertDialog and its Builder: a dialog with a title, a message and buttons.
using System;
using Android.Content;

namespace Android.App
{
    public partial class AlertDialog : Dialog
    {
        internal AlertDialog(Context context) : base(context, 0)
        {
        }

        internal string Title { get; set; }

        internal string Message { get; set; }

        internal bool Cancelable { get; set; } = true;

        internal int PositiveText { get; set; }

        internal int NegativeText { get; set; }

        internal EventHandler<DialogClickEventArgs> PositiveHandler { get; set; }

        internal EventHandler<DialogClickEventArgs> NegativeHandler { get; set; }

        public partial class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context)
            {
                _dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                _dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.PositiveText = textId;
                _dialog.PositiveHandler = handler;
                return this;
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.NegativeText = textId;
                _dialog.NegativeHandler = handler;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                _dialog.Cancelable = cancelable;
                return this;
            }

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }
}
