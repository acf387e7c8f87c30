// Stand-in for Android's android.app.Dialog: a window over the activity, built from a layout.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public partial class Dialog : Java.Lang.Object
    {
        readonly Dictionary<int, View> _views = new Dictionary<int, View>();
        bool _created;

        public Dialog(Context context, int themeResId)
        {
            Context = context;
            Window = new Window(context);
        }

        public Context Context { get; }

        public Window Window { get; }

        /// <summary>The layout id set by SetContentView.</summary>
        internal int ContentLayout { get; private set; }

        internal bool Showing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public void SetContentView(int layoutResID)
        {
            ContentLayout = layoutResID;
        }

        /// <summary>The view of the content with that id, made on first use.</summary>
        public T FindViewById<T>(int id) where T : View
        {
            if (!_views.TryGetValue(id, out var view))
                _views[id] = view = (View)Activator.CreateInstance(typeof(T), Context);
            return (T)view;
        }

        public void Show()
        {
            if (!_created)
            {
                _created = true;
                OnCreate(null);
            }
            Showing = true;
        }

        public void Dismiss()
        {
            if (!Showing)
                return;
            Showing = false;
            OnDetachedFromWindow();
        }

        public virtual void OnDetachedFromWindow()
        {
        }
    }
}
