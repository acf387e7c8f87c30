/*
 * Holds a texture together with its sprite tile.
 */
using Microsoft.Xna.Framework.Graphics;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
    public class Image
    {
        public Texture2D Texture;
        public SpriteTile SpriteTile;
    }
}
