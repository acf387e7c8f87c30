// Stand-in for Android's android.os.Bundle: string values by key (the manifest's meta-data).
using System.Collections.Generic;

namespace Android.OS
{
    public sealed partial class Bundle
    {
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        public string GetString(string key) => _strings.TryGetValue(key, out var value) ? value : null;

        public void PutString(string key, string value) => _strings[key] = value;
    }
}
