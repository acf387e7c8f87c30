// Stand-in for Android's android.app.Activity: its lifecycle as ActivityThread drives it, its content view, Finish and RunOnUiThread.
using System;
using Android.OS;

namespace Android.App
{
    public partial class Activity
    {
        const int Created = 1, Started = 2, Resumed = 3, Destroyed = 4;
        int _state;

        internal bool IsResumed => _state == Resumed;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        public virtual void OnAttachedToWindow() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data) { }

        public void SetContentView(int layoutResID)
        {
            // Only logs the layout's name and element tree; unlike Android, nothing is inflated or
            // drawn, so no views exist afterwards.
            ActivityThread.Log(GetType().Name + " shows " + ActivityThread.Resources.Describe(layoutResID));
        }

        public void Finish()
        {
            ActivityThread.Post(() => ActivityThread.Destroy(this));
        }

        public void RunOnUiThread(Action action)
        {
            ActivityThread.Post(action);
        }

        internal void PerformCreate()
        {
            Step(Created, "OnCreate");
            // The saved state is always null here, where Android passes a Bundle when it recreates
            // an activity.
            OnCreate(null);
        }

        internal void PerformStart()
        {
            if (_state != Created) return;
            Step(Started, "OnStart");
            OnStart();
        }

        internal void PerformResume()
        {
            if (_state != Started) return;
            Step(Resumed, "OnResume");
            OnResume();
        }

        internal void PerformPause()
        {
            if (_state != Resumed) return;
            Step(Started, "OnPause");
            OnPause();
        }

        internal void PerformStop()
        {
            if (_state != Started) return;
            Step(Created, "OnStop");
            OnStop();
        }

        internal void PerformDestroy()
        {
            if (_state == Destroyed) return;
            PerformPause();
            PerformStop();
            Step(Destroyed, "OnDestroy");
            OnDestroy();
        }

        void Step(int state, string call)
        {
            _state = state;
            ActivityThread.Log(GetType().Name + "." + call);
        }
    }
}
