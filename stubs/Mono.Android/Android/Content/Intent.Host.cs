// Stand-in for Android's android.content.Intent: an explicit intent names the activity class to start.
using System;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        internal Type Component;

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        internal ActivityFlags Flags;

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }
    }
}
