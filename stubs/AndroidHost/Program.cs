// Stand-in for the Android OS's part: installs the app from its AndroidManifest.xml (beside this program) and starts its process at the launcher activity.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace AndroidHost
{
    public static class Program
    {
        static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        public static void Main()
        {
            var appDir = AppContext.BaseDirectory;
            var manifest = XDocument.Load(Path.Combine(appDir, "AndroidManifest.xml")).Root;
            var package = (string)manifest.Attribute("package");
            var application = manifest.Element("application");
            var metaData = new Bundle();
            foreach (var item in application.Elements("meta-data"))
                metaData.PutString((string)item.Attribute(Android + "name"), (string)item.Attribute(Android + "value"));
            // Android also needs the MAIN action in the same intent-filter, but here any LAUNCHER
            // category anywhere under an activity counts, and First throws
            // InvalidOperationException if no activity has one.
            var launcher = application.Elements("activity").First(a => a.Descendants("category").Any(c => (string)c.Attribute(Android + "name") == "android.intent.category.LAUNCHER"));
            Console.WriteLine("android: installed " + package + " " + (string)manifest.Attribute(Android + "versionName"));
            ActivityThread.Main(new PackageInfo
            {
                PackageName = package,
                VersionName = (string)manifest.Attribute(Android + "versionName"),
                ApplicationInfo = new ApplicationInfo { ClassName = ClassName(package, application), MetaData = metaData },
            }, ClassName(package, launcher));
        }

        // android:name, where a leading dot means "in the app's package".
        static string ClassName(string package, XElement component)
        {
            var name = (string)component.Attribute(Android + "name");
            return name != null && name.StartsWith(".") ? package + name : name;
        }
    }
}
