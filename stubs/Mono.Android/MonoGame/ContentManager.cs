// Stand-in for MonoGame's Android layer: ContentManager.Unload(string) of the MonoGame build the game used.
using Microsoft.Xna.Framework.Content;

namespace Microsoft.Xna.Framework
{
    public static partial class AndroidContentManagerExtensions
    {
        public static void Unload(this ContentManager content, string assetName)
        {
            content.UnloadAsset(assetName);
        }
    }
}
