// Stand-in for Android's android.view.View and ViewGroup: a thing on the screen.
using System;
using Android.Content;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public StatusBarVisibility SystemUiVisibility { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public event EventHandler Click;
    }

    public partial class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context)
        {
        }

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }

    public enum StatusBarVisibility
    {
        Visible = 0,
    }

    [Flags]
    public enum SystemUiFlags
    {
        Fullscreen = 4,
        ImmersiveSticky = 4096,
    }

    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1,
        Top = 48,
        Bottom = 80,
    }
}
