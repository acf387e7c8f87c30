// Stand-in for Android's android.app.ActivityThread: the app's main thread and its message queue (the Looper), the Application, and the activities' lifecycle.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;

namespace Android.App
{
    public sealed partial class ActivityThread
    {
        static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        static readonly List<Activity> Activities = new List<Activity>();
        static readonly Dictionary<string, Type> Classes = new Dictionary<string, Type>();
        static Activity _foreground;

        internal static PackageInfo Package;
        static readonly string AppDir = AppContext.BaseDirectory;
        internal static Application App;
        internal static Resources Resources;
        internal static PackageManager PackageManager;

        // ActivityThread.main: creates the Application, launches the given activity, then runs the main looper until no activity is left.
        public static void Main(PackageInfo package, string launcherActivity)
        {
            Package = package;
            PackageManager = new PackageManager();
            var launcher = ClassFor(launcherActivity);
            Resources = new Resources(Path.Combine(AppDir, "Resources"), launcher.Assembly);
            var appClass = package.ApplicationInfo.ClassName;
            App = appClass == null ? new Application() : (Application)Activator.CreateInstance(ClassFor(appClass), IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            Log(App.GetType().FullName + ".OnCreate");
            App.OnCreate();
            Post(() => Launch(launcher));
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new LooperContext());
            try
            {
                while (Activities.Count > 0 || Queue.Count > 0)
                    Queue.Take()();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        // The main looper's SynchronizationContext (Xamarin.Android's SyncContext): what is posted to it runs on the main thread.
        sealed class LooperContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => ActivityThread.Post(() => d(state));
        }

        internal static void Log(string text)
        {
            Console.WriteLine("android: " + text);
        }

        internal static void Post(Action action)
        {
            Queue.Add(action);
        }

        // Runs what is queued for the main thread; the game loop calls it while Game.Run() holds the main thread.
        internal static void RunPending()
        {
            while (Queue.TryTake(out var action))
                action();
        }

        // Xamarin.Android names a managed class in Java by its namespace in lower case and its name (the manifest's android:name).
        internal static Type ClassFor(string javaName)
        {
            if (Classes.TryGetValue(javaName, out var known))
                return known;
            foreach (var file in Directory.GetFiles(AppDir, "*.dll"))
            {
                Assembly assembly;
                try { assembly = Assembly.LoadFrom(file); }
                catch (BadImageFormatException) { continue; }
                if (!assembly.GetReferencedAssemblies().Any(a => a.Name == "Mono.Android"))
                    continue;
                foreach (var type in assembly.GetTypes())
                    Classes[type.Namespace?.ToLowerInvariant() + "." + type.Name] = type;
                if (Classes.TryGetValue(javaName, out known))
                    return known;
            }
            throw new TypeLoadException("ClassNotFoundException: " + javaName);
        }

        internal static void Launch(Type type)
        {
            var previous = _foreground;
            previous?.PerformPause();
            var activity = (Activity)Activator.CreateInstance(type);
            Activities.Add(activity);
            _foreground = activity;
            Post(() =>
            {
                activity.PerformStart();
                activity.PerformResume();
                if (activity.IsResumed)
                    activity.OnAttachedToWindow();
                previous?.PerformStop();
            });
            activity.PerformCreate();
        }

        internal static void Destroy(Activity activity)
        {
            activity.PerformDestroy();
            Activities.Remove(activity);
            if (_foreground == activity)
                _foreground = null;
        }
    }
}
