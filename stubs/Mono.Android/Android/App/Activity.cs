// Stand-in for Android's android.app.Activity.
using System;

namespace Android.App
{
    public partial class Activity : Android.Content.ContextWrapper
    {
        Android.Views.Window _window;

        public Android.Views.Window Window => _window ??= new Android.Views.Window(this);

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        /// <summary>Runs the action on the UI thread; the stand-in has one thread, so it runs at once.</summary>
        public void RunOnUiThread(Action action)
        {
            action();
        }
    }
}
