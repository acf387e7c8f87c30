// Stand-in for Android's android.content.res.Resources: the app's resources (Resources/values/*.xml, layout/), found by the ids of its Resource designer class.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        // Android's own values (framework-res) that the app shows: android.R.string.yes and no.
        static readonly Dictionary<string, string> System = new Dictionary<string, string> { ["string/Yes"] = "OK", ["string/No"] = "Cancel" };

        readonly string _dir;
        readonly Dictionary<int, string> _names = new Dictionary<int, string>();
        readonly Dictionary<string, string> _values = new Dictionary<string, string>(System);

        internal Resources(string dir, Assembly app)
        {
            _dir = dir;
            AddIds(app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested));
            AddIds(typeof(Resources).Assembly.GetType("Android.Resource"));
            foreach (var file in Directory.GetFiles(Path.Combine(dir, "values"), "*.xml"))
                foreach (var element in XDocument.Load(file).Root.Elements("string"))
                    _values["string/" + (string)element.Attribute("name")] = Unescape(element.Value);
        }

        void AddIds(System.Type designer)
        {
            if (designer == null)
                return;
            foreach (var kind in designer.GetNestedTypes())
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral && f.FieldType == typeof(int)))
                    _names[(int)field.GetRawConstantValue()] = kind.Name.ToLowerInvariant() + "/" + field.Name;
        }

        // aapt's escapes in a string resource.
        static string Unescape(string text) => text.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");

        /// <summary>
        /// An unknown id throws KeyNotFoundException here; Android throws
        /// Resources.NotFoundException.
        /// </summary>
        public string GetString(int id) => _values[_names[id]];

        // "layout/Preloader: FrameLayout > ImageView", for the log.
        internal string Describe(int id)
        {
            var name = _names[id];
            var file = Path.Combine(_dir, name + ".xml");
            if (!File.Exists(file))
                return name;
            return name + ": " + string.Join(" > ", XDocument.Load(file).Root.DescendantsAndSelf().Select(e => e.Name.LocalName));
        }
    }
}
