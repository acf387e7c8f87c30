// Stand-in for Mono.Android's Android.Runtime.ResourceIdManager, which a library's Resource class asks to fix its ids up.
namespace Android.Runtime
{
    public static partial class ResourceIdManager
    {
        /// <summary>A library's ids are already the app's here: nothing to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}
