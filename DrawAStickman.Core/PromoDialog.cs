/*
 * A borderless dialog that asks for a promo code and hands back the answer as a task. Submit
 * completes the task with the entered text; Cancel, or the dialog leaving its window, cancels it.
 * Every path uses TrySet, so only the first outcome counts. From API 16 it also hides the status
 * bar, and from API 18 it adds immersive sticky mode.
 */
using System.Threading.Tasks;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;

namespace DrawAStickman.Core
{
	public class PromoDialog : Dialog
	{
	    private EditText _promoCode;
	    /// <summary>
	    /// There is one task per instance, so each prompt needs a new PromoDialog.
	    /// </summary>
	    private readonly TaskCompletionSource<string> _taskSource = new TaskCompletionSource<string>();

        public PromoDialog(Context context) : base(context, Resource.Style.NoBorderTitleBar)
        {

        }

	    protected override void OnCreate(Bundle savedInstanceState)
	    {
	        base.OnCreate(savedInstanceState);

	        SetContentView(Resource.Layout.RedemptionLayout);

	        var submitButton = FindViewById<Button>(Resource.Id.submit);
	        var cancelButton = FindViewById<Button>(Resource.Id.cancel);
	        _promoCode = FindViewById<EditText>(Resource.Id.promoCode);

	        submitButton.Click += (sender, e) =>
	        {
	            _taskSource.TrySetResult(_promoCode.Text);
	            // Dismiss detaches the window, but the TrySetCanceled there has no effect because
	            // the result is already set.
	            Dismiss();
	        };
            cancelButton.Click += (sender, e) =>
            {
                _taskSource.TrySetCanceled();
                Dismiss();
            };

            if ((int)Build.VERSION.SdkInt >= 11)
            {
                #pragma warning disable 612
                StatusBarVisibility current = Window.DecorView.SystemUiVisibility;

                var newConfig = (int)current;

                // The flag is XORed in only when it is absent, so the XOR always sets it and never
                // clears it.
                if ((int)Build.VERSION.SdkInt >= 16 && (newConfig & (int)SystemUiFlags.Fullscreen) <= 0)
                    newConfig ^= (int)SystemUiFlags.Fullscreen;

                if ((int)Build.VERSION.SdkInt >= 18 && (newConfig & (int)SystemUiFlags.ImmersiveSticky) <= 0)
                    newConfig ^= (int)SystemUiFlags.ImmersiveSticky;

                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)newConfig;
                #pragma warning restore 612
            }
        }

        public Task<string> ShowAsync()
        {
            Show();
            return _taskSource.Task;
        }

        public override void OnDetachedFromWindow()
        {
            // Catches any close that does not go through the two buttons, such as the back key, so
            // the awaiting caller is never left waiting.
            _taskSource.TrySetCanceled();
            base.OnDetachedFromWindow();
        }
    }
}
