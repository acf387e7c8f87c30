// Stand-in for Android's android.content.res.Resources: the app's string resources by id.
using System.Collections.Generic;

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        readonly IDictionary<int, string> _strings;

        public Resources() : this(new Dictionary<int, string>())
        {
        }

        public Resources(IDictionary<int, string> strings)
        {
            _strings = strings;
        }

        public string GetString(int id)
        {
            return _strings[id];
        }
    }
}
