// Stand-in for MonoGame's Android layer: GameWindow.SetResumer of MonoGame for Android.
using System.Runtime.CompilerServices;

namespace Microsoft.Xna.Framework
{
    public static partial class AndroidGameWindowExtensions
    {
        /// <summary>The resume manager set on each window.</summary>
        internal static readonly ConditionalWeakTable<GameWindow, IResumeManager> Resumers = new ConditionalWeakTable<GameWindow, IResumeManager>();

        public static void SetResumer(this GameWindow window, IResumeManager resumer)
        {
            Resumers.AddOrUpdate(window, resumer);
        }
    }
}
