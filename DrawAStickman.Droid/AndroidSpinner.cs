/*
 * Shows a bare progress-spinner dialog themed by Resource.Style.Spinner. The shorter Show
 * overloads pass false for indeterminate and cancelable and null for the cancel listener, then
 * chain to the full overload. That overload builds, configures and shows the dialog and returns it
 * so the caller can dismiss it later.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Math = Android.Util.FloatMath;

namespace DrawAStickman.Droid
{
    public class AndroidSpinner : Dialog
    {
        public static AndroidSpinner Show(Context context, ICharSequence title, ICharSequence message)
        {
            return Show(context, title, message, false);
        }

        public static AndroidSpinner Show(Context context, ICharSequence title, ICharSequence message, bool indeterminate)
        {
            return Show(context, title, message, indeterminate, false);
        }


        public static AndroidSpinner Show(Context context, ICharSequence title, ICharSequence message, bool indeterminate, bool cancelable)
        {
            return Show(context, title, message, indeterminate, cancelable, null);
        }


        public static AndroidSpinner Show(Context context, ICharSequence title,
            ICharSequence message, bool indeterminate,
            bool cancelable, IDialogInterfaceOnCancelListener cancelListener)
        {
            AndroidSpinner dialog = new AndroidSpinner(context);
            dialog.SetCancelable(cancelable);
            dialog.SetOnCancelListener(cancelListener);
            // The only content view is a ProgressBar sized to wrap its content.
            dialog.AddContentView(new ProgressBar(context), new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent));
            dialog.Show();

            return dialog;
        }

        public AndroidSpinner(Context context) : base(context, Resource.Style.Spinner)
        {
        }
    }
}
