// Stand-in for Android's widgets android.widget.FrameLayout, TextView, Button and EditText.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public new partial class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public GravityFlags Gravity { get; set; }
        }
    }

    public partial class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = string.Empty;
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }
}
