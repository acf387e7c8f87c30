// Stand-in for Android's android.app.AlertDialog and its Builder: a dialog with a title, a message and buttons.
using System;
using System.Threading;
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

        internal int PositiveText { get; set; }

        internal int NegativeText { get; set; }

        internal EventHandler<DialogClickEventArgs> PositiveHandler { get; set; }

        internal EventHandler<DialogClickEventArgs> NegativeHandler { get; set; }

        static AlertDialog _asking;
        static Thread _reader;

        /// <summary>Not drawn: the title, message and buttons go to the log, and the answer is typed on standard input.</summary>
        internal override void OnShown()
        {
            var resources = Context.Resources;
            Android.Util.Log.Info("AlertDialog", Title + ": " + Message
                + (PositiveHandler != null ? "  [1] " + resources.GetString(PositiveText) : "")
                + (NegativeHandler != null ? "  [2] " + resources.GetString(NegativeText) : "") + "  (type the number and Enter)");
            // A later dialog takes over the typed answers, so an earlier one can no longer be
            // answered, where Android keeps each shown dialog clickable.
            _asking = this;
            if (_reader == null)
            {
                _reader = new Thread(ReadAnswers) { IsBackground = true, Name = "dialog answers" };
                _reader.Start();
            }
        }

        // A click runs on this thread, as on Android it runs on the UI thread and not in the game's loop (which waits for it).
        static void ReadAnswers()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var dialog = _asking;
                // Lines other than 1 or 2, and the number of a button the dialog lacks, are
                // skipped; no typed answer cancels the dialog as Android's back key would for a
                // cancelable one.
                var handler = line.Trim() == "1" ? dialog?.PositiveHandler : line.Trim() == "2" ? dialog?.NegativeHandler : null;
                if (handler == null)
                    continue;
                _asking = null;
                dialog.Dismiss();
                handler(dialog, new DialogClickEventArgs(line.Trim() == "1" ? -1 : -2));
            }
        }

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
                _dialog.SetCancelable(cancelable);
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
