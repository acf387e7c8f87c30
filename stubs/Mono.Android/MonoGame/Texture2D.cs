// Stand-in for MonoGame's Android layer: Texture2D.SaveAsPng(int, int) of MonoGame for Android, which returns the texture as a Bitmap.
using Android.Graphics;

namespace Microsoft.Xna.Framework.Graphics
{
    public static partial class AndroidTexture2DExtensions
    {
        public static Bitmap SaveAsPng(this Texture2D texture, int width, int height)
        {
            var pixels = new Color[width * height];
            texture.GetData(0, new Rectangle(0, 0, width, height), pixels, 0, pixels.Length);
            return new Bitmap(width, height, pixels);
        }
    }
}
