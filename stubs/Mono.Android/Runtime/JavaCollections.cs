// Stand-in for Mono.Android's Android.Runtime.JavaList/JavaDictionary/JavaCollection: the java.util collections a binding passes,
// held in the handle table as .NET collections (a copy is made on the way to Java, as the real ones copy into an ArrayList/HashMap).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public partial class JavaList
    {
        /// <summary>
        /// Every FromJniHandle here ignores transfer, so no reference is released, whereas
        /// Mono.Android uses a TransferLocalRef ownership to delete the local reference once it has
        /// read it.
        /// </summary>
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : JNIEnv.GetCollection(handle) as IList ?? new ArrayList();
        public static IntPtr ToLocalJniHandle(IList items) => items == null ? IntPtr.Zero : JNIEnv.NewCollection(new ArrayList(items));
    }

    public partial class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : JNIEnv.GetCollection(handle) as IList<T> ?? new List<T>();
        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JNIEnv.NewCollection(new List<T>(items));
    }

    public partial class JavaCollection<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : JNIEnv.GetCollection(handle) as ICollection<T> ?? new List<T>();
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : JNIEnv.NewCollection(new List<T>(items));
    }

    public partial class JavaDictionary
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : JNIEnv.GetCollection(handle) as IDictionary ?? new Hashtable();
        public static IntPtr ToLocalJniHandle(IDictionary dictionary) => dictionary == null ? IntPtr.Zero : JNIEnv.NewCollection(new Hashtable(dictionary));
    }

    public partial class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : JNIEnv.GetCollection(handle) as IDictionary<K, V> ?? new Dictionary<K, V>();
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => dictionary == null ? IntPtr.Zero : JNIEnv.NewCollection(new Dictionary<K, V>(dictionary));
    }

    public static partial class JNIEnv
    {
        internal static IntPtr NewCollection(object collection) => NewHandle(collection);
        internal static object GetCollection(IntPtr handle) => Get(handle);
    }
}
