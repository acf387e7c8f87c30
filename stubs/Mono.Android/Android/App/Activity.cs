// Stand-in for Android's android.app.Activity.
using System;

namespace Android.App
{
    public partial class Activity : Android.Content.ContextWrapper
    {
        Android.Views.Window _window;

        /// <summary>
        /// Made on first read, so it is never null, unlike Android before the activity is attached.
        /// </summary>
        public Android.Views.Window Window => _window ??= new Android.Views.Window(this);

    }
}
