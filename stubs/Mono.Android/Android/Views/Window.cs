// Stand-in for Android's android.view.Window: the window of an activity or dialog and the views added to it.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public partial class Window : Java.Lang.Object
    {
        internal Window(Context context)
        {
            DecorView = new View(context);
        }

        public View DecorView { get; }

        /// <summary>The views added over the content, in order.</summary>
        internal List<View> ContentViews { get; } = new List<View>();

        public void AddContentView(View view, ViewGroup.LayoutParams @params)
        {
            view.LayoutParameters = @params;
            ContentViews.Add(view);
        }
    }
}
