/*
 * Loads game assets through the game's content manager and keeps them in per-kind caches keyed by
 * asset name, or by font size for fonts. Textures can come from sprite sheets: LoadSpriteSheets
 * registers each tile under its file name, and LoadTexture then returns an Image that shares the
 * sheet's texture together with that SpriteTile. Texture names are normalized to a "_2x" suffix at
 * higher screen scales, and UnloadTexture repeats that naming so it finds the same cache keys.
 * Sounds and music are not loaded at all when the game runs with NoSound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
    public class ContentLoader
    {
        /// <summary>
        /// Sheets loaded at normal resolution. LoadTexture also checks this list so that sheet
        /// names never get the "_2x" suffix.
        /// </summary>
        public readonly static string[] SmallSpriteSheets = new string[]
        {
            "small_test1",
            "small_hints1",
            "small_pages1",
            "small_maps",
            "small_lessons1"
        };

        /// <summary>
        /// Used instead of SmallSpriteSheets when Screen.LowRes is set; only the first sheet name
        /// differs.
        /// </summary>
        public readonly static string[] TinySpriteSheets = new string[]
        {
            "tiny_test1",
            "small_hints1",
            "small_pages1",
            "small_maps",
            "small_lessons1"
        };

        /// <summary>
        /// Keyed by the normalized asset name, which may carry the "_2x" suffix. Tile entries share
        /// the Texture of their sheet's entry.
        /// </summary>
        protected readonly Dictionary<string, Image> _textureCache = new Dictionary<string, Image>();
        protected readonly Dictionary<FontSize, SpriteFont> _fontCache = new Dictionary<FontSize, SpriteFont>();
        protected readonly Dictionary<string, SoundEffectInstance> _soundCache = new Dictionary<string, SoundEffectInstance>();
        protected readonly Dictionary<string, Song> _musicCache = new Dictionary<string, Song>();

        /// <summary>
        /// Filled by LoadSpriteSheets and emptied by ClearSpriteSheets. Clearing leaves
        /// _spriteSheets and already cached textures in place.
        /// </summary>
        protected readonly Dictionary<string, SpriteTile> _tiles = new Dictionary<string, SpriteTile>();
        protected readonly Dictionary<string, SpriteSheet> _spriteSheets = new Dictionary<string, SpriteSheet>();

        private readonly StickmanGame _game;
        private readonly Json.ILoader _loader;
        private readonly ILanguageService _languageService;

        /// <summary>
        /// Stops LoadSpriteSheets from reloading until ClearSpriteSheets resets it.
        /// </summary>
        private bool _sheetsLoaded = false;

        public string Directory;

        public bool FromFile;

        public ContentLoader(Game game)
        {
            // The game must be a StickmanGame, since its services are read here and its content
            // manager is used for every load.
            _game = game as StickmanGame;
            _loader = _game.Services.GetService<Json.ILoader>();
            _languageService = _game.Services.GetService<ILanguageService>();
        }

        public void ClearSpriteSheets()
        {
            _sheetsLoaded = false;
            _tiles.Clear();
        }

        public void LoadSpriteSheets()
        {
            if (_sheetsLoaded)
            {
                return;
            }

            _game.Services.GetService<GameDataManager>();

            // Chooses the sheet list by resolution; the choice is fixed until ClearSpriteSheets
            // allows a reload.
            var spriteSheets = Screen.LowRes ? TinySpriteSheets : SmallSpriteSheets;
            
            foreach (string spriteSheet in spriteSheets)
            {
                var sheet = _loader.LoadSpriteSheet(spriteSheet);

                _spriteSheets[spriteSheet] = sheet;
                foreach (SpriteTile tile in sheet.Tiles.Values)
                {
                    // If two sheets contain the same tile file name, the later sheet's tile
                    // replaces the earlier mapping.
                    _tiles[tile.File] = tile;
                }
            }

            _sheetsLoaded = true;
        }

        public virtual Image LoadTexture(string assetName, bool inSheet = true)
        {
            // Maps both "name@2x" and "name_2x" to one key, so both spellings hit the same cache
            // entry.
            assetName = assetName.Replace("@2x", "_2x");

            Image texture = null;
            // At scale 1.0 a bare name also matches its "_2x" entry, because the load below stores
            // it under that key at this scale.
            if (_textureCache.TryGetValue(assetName, out texture) ||
                ((Screen.Scale == 1.0f) && _textureCache.TryGetValue(assetName + "_2x", out texture)))
            {
                return texture;
            }

            try
            {
                SpriteTile spriteTile;
                if (_tiles.TryGetValue(assetName, out spriteTile))
                {
                    // A tile is served from its sheet: the sheet texture is loaded and cached
                    // under the sheet's own name, then the tile gets its own cache entry sharing
                    // that texture.
                    texture = LoadTexture(spriteTile.Sheet, false);
                    texture = _textureCache[assetName] = new Image() { Texture = texture.Texture, SpriteTile = spriteTile };
                }
                else
                {
					// At scale 1.0 or above, plain images load their "_2x" version, while "Pixel",
					// already-suffixed names and the small sheet names keep their names. For
					// example, at scale 1.0 "logo" loads and caches "logo_2x".
					if (Screen.Scale >= 1.0 && assetName != "Pixel" && !assetName.Contains("_2x") && !SmallSpriteSheets.Contains(assetName))
					{
						assetName += "_2x";
					}

					texture = _textureCache[assetName] = new Image() { Texture = Load<Texture2D>(assetName) };
                }

                return texture;
            }
            catch
            {
                // Any failure, such as a missing asset, is logged and returned as null, so callers
                // must handle a null image.
                Logger.Log("Error loading: " + assetName);
                return null;
            }
        }

        public void UnloadTexture(string assetName)
        {
            assetName = assetName.Replace("@2x", "_2x");


            SpriteSheet spriteSheet;
            // Unloading a sheet also drops the cache entry of every tile on it, since they all
            // share the sheet's texture.
            if (_spriteSheets.TryGetValue(assetName, out spriteSheet))
            {
                foreach (var tile in spriteSheet.Tiles.Values)
                {
                    _textureCache.Remove(tile.File);
                }
            }
            else if ((Screen.Scale == 1.0f) && assetName != "Pixel" && !assetName.Contains("_2x"))
			{
				// Adds the same "_2x" suffix LoadTexture adds at scale 1.0, so the cache key and
				// the content name match.
				assetName += "_2x";
			}

            Image texture;
            if (_textureCache.TryGetValue(assetName, out texture))
            {
                _textureCache.Remove(assetName);
                // Removes the texture from both the local cache and the content manager, so the
                // next load reads it afresh.
                _game.Content.Unload(assetName);
            }
        }

        public virtual SpriteFont LoadFont(FontSize fontSize)
        {
            // There is no separate large font: Large is served and cached as Medium.
            if (fontSize == FontSize.Large)
            {
                fontSize = FontSize.Medium;
            }

            SpriteFont spriteFont = null;
            if (_fontCache.TryGetValue(fontSize, out spriteFont))
            {
                return spriteFont;
            }

            // The point size fills this pattern, giving "Chinese_10" for Small and "Chinese_12"
            // for Medium and every other size.
            string assetName = "Chinese_{0}";

            int smallSize = 10;
            int mediumSize = 12;

            switch (fontSize)
            {
                case FontSize.Small:
                    assetName = string.Format(CultureInfo.InvariantCulture, assetName, smallSize);
                    break;
                case FontSize.Medium:
                    assetName = string.Format(CultureInfo.InvariantCulture, assetName, mediumSize);
                    break;
                default:
                    assetName = string.Format(CultureInfo.InvariantCulture, assetName, mediumSize);
                    break;
            }

            spriteFont = _fontCache[fontSize] = Load<SpriteFont>(assetName);
            return spriteFont;
        }

        public void UnloadSound(string assetName)
        {
            SoundEffectInstance instance = null;
            if (_soundCache.TryGetValue(assetName, out instance))
            {
                // Disposes the cached instance and forgets it; the content manager is not asked to
                // unload the SoundEffect.
                instance.Dispose();
                _soundCache.Remove(assetName);
            }
        }

        public virtual SoundEffectInstance LoadSound(string assetName)
        {
            if (_game.NoSound)
            {
                // With NoSound, callers get null and nothing is cached.
                return null;
            }

            SoundEffectInstance instance = null;
            if (_soundCache.TryGetValue(assetName, out instance))
            {
                // Every caller asking for the same name gets this one shared instance.
                return instance;
            }

            instance = _soundCache[assetName] = Load<SoundEffect>(assetName).CreateInstance();
            return instance;
        }

        public void UnloadMusic(string assetName)
        {
            Song song = null;
            if (_musicCache.TryGetValue(assetName, out song))
            {
                song.Dispose();
                _musicCache.Remove(assetName);
                // Music, unlike sounds, is also unloaded from the content manager after the Song
                // is disposed.
                _game.Content.Unload(assetName);
            }
        }

        public virtual Song LoadMusic(string assetName)
        {
            if (_game.NoSound)
            {
                return null;
            }

            Song song = null;
            if (_musicCache.TryGetValue(assetName, out song))
            {
                return song;
            }

            song = _musicCache[assetName] = Load<Song>(assetName);
            return song;
        }

        private T Load<T>(string assetName)
        {
			// Every asset kind goes through the game's content manager, which UnloadTexture and
			// UnloadMusic also use to release assets.
			return _game.Content.Load<T>(assetName);
        }
    }
}
