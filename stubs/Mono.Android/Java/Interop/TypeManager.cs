// Stand-in for Mono.Android's Java.Interop.TypeManager: the Java-package to C#-type lookups that binding assemblies register.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static partial class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packageLookup = new();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (packageLookup)
                for (int i = 0; i < packages.Length; i++)
                    packageLookup [packages [i]] = lookups [i];
        }

        // mappings are "java/class/Name:Managed.Type" entries.
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
                if (mapping.Length > javaType.Length && mapping [javaType.Length] == ':' && mapping.StartsWith(javaType, StringComparison.Ordinal))
                    return mapping.Substring(javaType.Length + 1);
            return null;
        }
    }
}
