// Stand-in for Mono.Android's Android.Runtime.ResourceIdManager: once, lets the app's generated Resource class update the ids.
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public static partial class ResourceIdManager
    {
        static bool id_initialized;

        public static void UpdateIdValues()
        {
            if (id_initialized)
                return;
            id_initialized = true;
            // Mono.Android follows the app assembly's ResourceDesignerAttribute; this stub takes
            // the first generated type named Resource.
            var update = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => t.Name == "Resource" && t.GetCustomAttribute<GeneratedCodeAttribute>()?.Tool == "Xamarin.Android.Build.Tasks")
                .Select(t => t.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(m => m != null);
            update?.Invoke(null, null);
        }
    }
}
