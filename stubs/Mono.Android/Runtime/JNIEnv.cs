// Stand-in for Mono.Android's Android.Runtime.JNIEnv and the JVM behind it: a handle table of classes, members, strings,
// arrays and objects. A Java call goes to the stand-in class of that Java class (stubs/jars, namespace "Jars." + Java package),
// or to the C# peer's method registered under that name and signature, else it is logged and answered by its return type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Android.Runtime
{
    public static unsafe partial class JNIEnv
    {
        sealed record JavaClass(string Name);
        sealed record JavaMember(string Class, string Name, string Signature, bool IsStatic);

        // A Java object whose class has no stand-in: its class is all it has.
        sealed class JavaObject(string className)
        {
            public readonly string Class = className;
            public override string ToString() => Class.Replace('/', '.') + "@" + RuntimeHelpers.GetHashCode(this).ToString("x");
        }

        static readonly object Lock = new();
        /// <summary>
        /// Handles are never reused: lastHandle only grows from 0x1001, and a non-string object
        /// keeps one handle for all its references, where a JVM hands out a fresh local reference
        /// each time.
        /// </summary>
        static readonly Dictionary<IntPtr, object> Handles = new();
        static readonly Dictionary<object, IntPtr> Identities = new(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<IntPtr, IJavaObject> Peers = new();
        static readonly Dictionary<string, IntPtr> Classes = new();
        static readonly Dictionary<(object Owner, string Name), object> Fields = new();
        static long lastHandle = 0x1000;

        // ---- handle table ----

        static IntPtr NewHandle(object value)
        {
            lock (Lock) {
                var handle = (IntPtr) (++lastHandle);
                Handles [handle] = value;
                if (value != null && value is not string)
                    Identities [value] = handle;
                return handle;
            }
        }

        static IntPtr ToHandle(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            if (value is IntPtr handle)
                return handle;
            lock (Lock)
                if (value is not string && Identities.TryGetValue(value, out handle))
                    return handle;
            return NewHandle(value);
        }

        static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (Lock)
                return Handles.TryGetValue(handle, out var value) ? value : throw new ArgumentException($"JNI handle 0x{handle:x} is not valid.");
        }

        internal static void SetPeer(IJavaObject peer, IntPtr handle)
        {
            lock (Lock) {
                Peers [handle] = peer;
                if (Handles.TryGetValue(handle, out var value) && value == null) {
                    Handles [handle] = peer;
                    Identities [peer] = handle;
                }
            }
        }

        /// <summary>
        /// Returns the same handle instead of a new global reference, so deleting the global
        /// reference acts on the local one too.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;

        public static void DeleteGlobalRef(IntPtr jobject) => DeleteLocalRef(jobject);

        // Strings and arrays have no identity to keep; objects live on as long as their peers may.
        public static void DeleteLocalRef(IntPtr jobject)
        {
            lock (Lock)
                if (Handles.TryGetValue(jobject, out var value) && (value is string || value is Array)) {
                    Handles.Remove(jobject);
                    if (value is Array)
                        Identities.Remove(value);
                }
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        // ---- classes and members ----

        public static IntPtr FindClass(string classname)
        {
            lock (Lock)
                if (Classes.TryGetValue(classname, out var handle))
                    return handle;
            var h = NewHandle(new JavaClass(classname));
            lock (Lock)
                Classes [classname] = h;
            return h;
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(classname);
            return cachedJniClassHandle;
        }

        static string ClassName(IntPtr jclass) => ((JavaClass) Get(jclass)).Name;

        /// <summary>
        /// Each lookup makes a new member handle and checks nothing, so a name or signature the
        /// class lacks only shows when called, where JNI fails at lookup with NoSuchMethodError or
        /// NoSuchFieldError.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => NewHandle(new JavaMember(ClassName(kls), name, signature, false));
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => NewHandle(new JavaMember(ClassName(kls), name, signature, true));
        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => NewHandle(new JavaMember(ClassName(kls), name, signature, false));
        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => NewHandle(new JavaMember(ClassName(kls), name, signature, true));

        public static IntPtr GetObjectClass(IntPtr jobject) => FindClass(ClassOf(Get(jobject)));

        public static string GetClassNameFromInstance(IntPtr jobject) => ClassOf(Get(jobject)).Replace('/', '.');

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            var name = ClassName(clazz);
            var value = Get(obj);
            // A bare JavaObject is an instance only of its own class and java/lang/Object, though
            // a JVM would also count its superclasses and interfaces.
            if (name == "java/lang/Object" || ClassOf(value) == name)
                return true;
            return value != null && value.GetType().GetInterfaces().Concat(Bases(value.GetType()))
                .Any(t => t.GetCustomAttribute<RegisterAttribute>(false)?.Name == name || (IsStandIn(t) && JavaName(t) == name));
        }

        static IEnumerable<Type> Bases(Type type)
        {
            for (; type != null; type = type.BaseType)
                yield return type;
        }

        static bool IsStandIn(Type type) => type.FullName.StartsWith("Jars.", StringComparison.Ordinal);

        static string JavaName(Type standIn) => standIn.FullName.Substring(5).Replace('.', '/').Replace('+', '$');

        static Type StandIn(string javaClass) => typeof(JNIEnv).Assembly.GetType("Jars." + javaClass.Replace('/', '.').Replace('$', '+'));

        /// <summary>
        /// Every array reports Object[] whatever its elements, since arrays here are stored as
        /// object[]; a JVM reports the real element type.
        /// </summary>
        static string ClassOf(object value) => value switch {
            null => "java/lang/Object",
            JavaObject o => o.Class,
            string => "java/lang/String",
            Array => "[Ljava/lang/Object;",
            _ when IsStandIn(value.GetType()) => JavaName(value.GetType()),
            _ => Bases(value.GetType()).Select(t => t.GetCustomAttribute<RegisterAttribute>(false)?.Name).FirstOrDefault(n => n != null) ?? "java/lang/Object",
        };

        // ---- strings and arrays ----

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : NewHandle(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var s = Get(value);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(value);
            return s as string ?? s?.ToString();
        }

        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : NewHandle(array.Select(e => e is IJavaObject o ? Get(o.Handle) : (object) e).ToArray());

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (Get(array_ptr) is not Array source)
                return null;
            var result = Array.CreateInstance(element_type, source.Length);
            CopyArray(source, result);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(array_ptr);
            return result;
        }


        public static void CopyArray<T>(IntPtr src, T[] dest) => CopyArray((Array) Get(src), dest);

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            var target = (object[]) Get(dest);
            for (int i = 0; i < src.Length; i++)
                target [i] = src [i] is IJavaObject o ? Get(o.Handle) : src [i];
        }

        static void CopyArray(Array source, Array dest)
        {
            var type = dest.GetType().GetElementType();
            for (int i = 0; i < dest.Length; i++) {
                var e = source.GetValue(i);
                dest.SetValue(typeof(IJavaObject).IsAssignableFrom(type) ? GetObject(ToHandle(e), JniHandleOwnership.DoNotTransfer, type) : e, i);
            }
        }

        // ---- peers ----

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => (T) GetObject(handle, transfer, typeof(T));

        internal static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (Lock)
                if (Peers.TryGetValue(handle, out var peer) && type.IsInstanceOfType(peer))
                    return peer;
            if (type.IsInterface || type.IsAbstract) {
                var invoker = type.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
                type = (string.IsNullOrEmpty(invoker) ? null : type.Assembly.GetType(invoker) ?? Type.GetType(invoker))
                    ?? type.Assembly.GetType(type.FullName + "Invoker", true);
            }
            return (IJavaObject) Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }

        // ---- object creation ----

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] parms) => NewHandle(null);
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] parms) => NewObject(jclass, constructorId, parms);

        // The C# side of the object is made by its own constructor, the Java side was made by StartCreateInstance.
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] parms) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] parms) { }

        public static IntPtr CreateInstance(Type type, string signature, params JValue[] constructorParameters) => StartCreateInstance(type, signature, constructorParameters);

        public static IntPtr NewObject(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            var ctor = (JavaMember) Get(jmethod);
            var types = ParameterTypes(ctor.Signature, out _);
            var standIn = StandIn(ctor.Class)?.GetConstructors().FirstOrDefault(c => Matches(c.GetParameters(), types));
            if (standIn != null)
                return ToHandle(Invoke(standIn, null, ToClr(types, parms)));
            Log(ctor, types, parms);
            return ToHandle(new JavaObject(ctor.Class));
        }

        // ---- calls ----

        static JValue[] Args(IntPtr jmethod, JValue* parms)
        {
            int n = ParameterTypes(((JavaMember) Get(jmethod)).Signature, out _).Count;
            return n == 0 || parms == null ? Array.Empty<JValue>() : new ReadOnlySpan<JValue>(parms, n).ToArray();
        }

        static object Call(IntPtr jobject, IntPtr jmethod, JValue[] parms, bool virtualCall)
        {
            var method = (JavaMember) Get(jmethod);
            var types = ParameterTypes(method.Signature, out var returnType);
            var target = method.IsStatic ? null : Get(jobject);

            // The Java object is a C# object (a Java-callable wrapper): call its registered method.
            if (virtualCall && target is IJavaObject && Connector(target.GetType(), method.Name, method.Signature) is Delegate callback)
                return Callback(callback, jobject, parms);

            var type = target != null && IsStandIn(target.GetType()) ? target.GetType() : method.IsStatic ? StandIn(method.Class) : null;
            var standIn = type?.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == method.Name && m.IsStatic == method.IsStatic && Matches(m.GetParameters(), types));
            if (standIn != null)
                return ToJni(Invoke(standIn, target, ToClr(types, parms)), returnType);

            Log(method, types, parms);
            return DefaultValue(returnType);
        }

        static Delegate Connector(Type type, string name, string signature)
        {
            foreach (var t in Bases(type).Concat(type.GetInterfaces()))
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    var r = m.GetCustomAttribute<RegisterAttribute>(false);
                    if (r == null || r.Name != name || r.Signature != signature || string.IsNullOrEmpty(r.Connector))
                        continue;
                    var parts = r.Connector.Split(':', 2);
                    var owner = parts.Length == 2 ? Type.GetType(parts [1], true) : m.DeclaringType;
                    return (Delegate) owner.GetMethod(parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
                }
            return null;
        }

        static object Callback(Delegate callback, IntPtr jobject, JValue[] parms)
        {
            var ps = callback.GetType().GetMethod("Invoke").GetParameters();
            var args = new object [ps.Length];
            args [0] = IntPtr.Zero;
            args [1] = jobject;
            for (int i = 2; i < ps.Length; i++)
                args [i] = FromJValue(parms [i - 2], ps [i].ParameterType);
            try {
                return callback.DynamicInvoke(args);
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Throw(e.InnerException);
                throw;
            }
        }

        static object Invoke(MethodBase method, object target, object[] args)
        {
            try {
                return method is ConstructorInfo c ? c.Invoke(args) : method.Invoke(target, args);
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Throw(e.InnerException);
                throw;
            }
        }

        static object FromJValue(JValue v, Type type) =>
            type == typeof(bool) ? v.z : type == typeof(sbyte) ? v.b : type == typeof(char) ? v.c : type == typeof(short) ? v.s :
            type == typeof(int) ? v.i : type == typeof(long) ? v.j : type == typeof(float) ? v.f : type == typeof(double) ? v.d : (object) v.l;

        static Type ClrType(string jniType) => jniType switch {
            "Z" => typeof(bool), "B" => typeof(sbyte), "C" => typeof(char), "S" => typeof(short),
            "I" => typeof(int), "J" => typeof(long), "F" => typeof(float), "D" => typeof(double),
            "Ljava/lang/String;" => typeof(string),
            _ => typeof(IntPtr),
        };

        static bool Matches(ParameterInfo[] ps, List<string> types) => ps.Length == types.Count && ps.Select((p, i) => p.ParameterType == ClrType(types [i])).All(b => b);

        static object[] ToClr(List<string> types, JValue[] parms) =>
            types.Select((t, i) => ClrType(t) == typeof(string) ? GetString(parms [i].l, JniHandleOwnership.DoNotTransfer) : FromJValue(parms [i], ClrType(t))).ToArray();

        static object ToJni(object value, string jniType) => jniType.Length == 1 ? value : value is string s ? NewString(s) : ToHandle(value);

        static object DefaultValue(string jniType) => jniType switch {
            "V" => null, "Z" => false, "B" => (sbyte) 0, "C" => '\0', "S" => (short) 0,
            "I" => 0, "J" => 0L, "F" => 0f, "D" => 0d,
            "Ljava/lang/String;" => NewString(""),
            _ when jniType [0] == '[' => NewHandle(new object [0]),
            _ => ToHandle(NewJavaObject(jniType.Substring(1, jniType.Length - 2))),
        };

        static object NewJavaObject(string className)
        {
            var standIn = StandIn(className);
            return standIn?.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(standIn) : new JavaObject(className);
        }

        static List<string> ParameterTypes(string signature, out string returnType)
        {
            var types = new List<string>();
            int i = 1;
            while (signature [i] != ')') {
                int start = i;
                while (signature [i] == '[')
                    i++;
                i = signature [i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                types.Add(signature.Substring(start, i - start));
            }
            returnType = signature.Substring(i + 1);
            return types;
        }

        static void Log(JavaMember method, List<string> types, JValue[] parms)
        {
            var args = types.Select((t, i) => t == "Z" ? (parms [i].z ? "true" : "false")
                : t.Length == 1 ? Convert.ToString(FromJValue(parms [i], ClrType(t)), CultureInfo.InvariantCulture)
                : Show(Get(parms [i].l)));
            Console.WriteLine($"java: {method.Class}.{method.Name}({string.Join(", ", args)})");
        }

        static string Show(object value) => value switch {
            null => "null",
            string s => s,
            IDictionary d => "{" + string.Join(", ", d.Keys.Cast<object>().Select(k => Show(k) + "=" + Show(d [k]))) + "}",
            IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Show)) + "]",
            _ => value.ToString(),
        };

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call(jobject, jmethod, parms, true);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, Args(jmethod, parms), true);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (IntPtr) Call(jobject, jmethod, parms, true);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (IntPtr) Call(jobject, jmethod, Args(jmethod, parms), true);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (bool) Call(jobject, jmethod, parms, true);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Call(jobject, jmethod, Args(jmethod, parms), true);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (int) Call(jobject, jmethod, parms, true);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (int) Call(jobject, jmethod, Args(jmethod, parms), true);
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (long) Call(jobject, jmethod, parms, true);
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (long) Call(jobject, jmethod, Args(jmethod, parms), true);
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (float) Call(jobject, jmethod, parms, true);
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (float) Call(jobject, jmethod, Args(jmethod, parms), true);
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (double) Call(jobject, jmethod, parms, true);
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (double) Call(jobject, jmethod, Args(jmethod, parms), true);

        /// <summary>
        /// jclass is ignored here, where JNI uses it to choose whose implementation runs.
        /// </summary>
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call(jobject, jmethod, parms, false);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, Args(jmethod, parms), false);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (IntPtr) Call(jobject, jmethod, parms, false);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr) Call(jobject, jmethod, Args(jmethod, parms), false);
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (bool) Call(jobject, jmethod, parms, false);
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool) Call(jobject, jmethod, Args(jmethod, parms), false);
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (int) Call(jobject, jmethod, parms, false);
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (int) Call(jobject, jmethod, Args(jmethod, parms), false);
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (long) Call(jobject, jmethod, parms, false);
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (long) Call(jobject, jmethod, Args(jmethod, parms), false);
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (float) Call(jobject, jmethod, parms, false);
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (float) Call(jobject, jmethod, Args(jmethod, parms), false);
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (double) Call(jobject, jmethod, parms, false);
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (double) Call(jobject, jmethod, Args(jmethod, parms), false);

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call(IntPtr.Zero, jmethod, parms, false);
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(IntPtr.Zero, jmethod, Args(jmethod, parms), false);
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (IntPtr) Call(IntPtr.Zero, jmethod, parms, false);
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr) Call(IntPtr.Zero, jmethod, Args(jmethod, parms), false);
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (bool) Call(IntPtr.Zero, jmethod, parms, false);
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool) Call(IntPtr.Zero, jmethod, Args(jmethod, parms), false);
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (int) Call(IntPtr.Zero, jmethod, parms, false);
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (int) Call(IntPtr.Zero, jmethod, Args(jmethod, parms), false);
        public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (long) Call(IntPtr.Zero, jmethod, parms, false);
        public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (long) Call(IntPtr.Zero, jmethod, Args(jmethod, parms), false);
        public static float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (float) Call(IntPtr.Zero, jmethod, parms, false);
        public static float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (float) Call(IntPtr.Zero, jmethod, Args(jmethod, parms), false);
        public static double CallStaticDoubleMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (double) Call(IntPtr.Zero, jmethod, parms, false);
        public static double CallStaticDoubleMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (double) Call(IntPtr.Zero, jmethod, Args(jmethod, parms), false);

        // ---- fields ----

        static (object, string) FieldKey(IntPtr jobject, IntPtr jfieldID)
        {
            var field = (JavaMember) Get(jfieldID);
            return (field.IsStatic ? field.Class : Get(jobject), field.Name);
        }

        /// <summary>
        /// Fields live only in this table: one never set reads as its type's default, which for an
        /// object field is a new object or an empty string rather than Java's null.
        /// </summary>
        static object GetField(IntPtr jobject, IntPtr jfieldID)
        {
            var key = FieldKey(jobject, jfieldID);
            lock (Lock)
                if (Fields.TryGetValue(key, out var value))
                    return value;
            var type = ((JavaMember) Get(jfieldID)).Signature;
            var initial = type.Length == 1 ? DefaultValue(type) : Get((IntPtr) DefaultValue(type));
            lock (Lock)
                Fields [key] = initial;
            return initial;
        }

        static void SetField(IntPtr jobject, IntPtr jfieldID, object value)
        {
            var key = FieldKey(jobject, jfieldID);
            lock (Lock)
                Fields [key] = value;
        }

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => ToHandle(GetField(jobject, jfieldID));
        public static long GetLongField(IntPtr jobject, IntPtr jfieldID) => (long) GetField(jobject, jfieldID);
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => ToHandle(GetField(IntPtr.Zero, jfieldID));

        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr value) => SetField(jobject, jfieldID, Get(value));
        public static void SetField(IntPtr jobject, IntPtr jfieldID, long value) => SetField(jobject, jfieldID, (object) value);
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr value) => SetField(IntPtr.Zero, jfieldID, Get(value));
    }
}
