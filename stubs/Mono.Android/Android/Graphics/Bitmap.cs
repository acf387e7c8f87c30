// Stand-in for Android's android.graphics.Bitmap: the pixels of an image.
namespace Android.Graphics
{
    public sealed partial class Bitmap : Java.Lang.Object
    {
        /// <summary>
        /// Width, height and pixels are internal here, unlike Android, where a bitmap's width and
        /// height are public.
        /// </summary>
        internal Bitmap(int width, int height, Microsoft.Xna.Framework.Color[] pixels)
        {
            Width = width;
            Height = height;
            Pixels = pixels;
        }

        internal int Width { get; }

        internal int Height { get; }

        internal Microsoft.Xna.Framework.Color[] Pixels { get; }
    }
}
