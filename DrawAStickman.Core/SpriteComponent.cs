/*
 * Draws one sprite from a Sprite definition and makes it clickable. LoadContent picks a texture
 * and copies position, size, alpha and rotation from the Sprite. Each Update first runs click
 * detection against Bounds and then CalculateRenderGeometry, which rebuilds the hit, cull, source
 * and destination rectangles that Draw uses, so hit tests use the bounds from the previous update.
 * A click publishes the sprite's click state through the Messenger and calls OnClickAction. A
 * FrameCounter aimed at this component is updated with it and is reset or disposed along with it.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
    public class SpriteComponent : BaseDrawableGameComponent
    {
        /// <summary>
        /// Scales the larger side into a cull radius; every point of a rectangle rotated about its
        /// top-left corner lies within √2 times its larger side of that corner, and 1.42 is above
        /// √2.
        /// </summary>
        private const float MaxHypotenuseRatio = 1.42f;

        public Image Texture;
        public Sprite Sprite;
        public Color DefaultColor;
        public Action<SpriteComponent> OnClickAction;

        private Rectangle _bounds;
        private Rectangle _cullBounds;
        private Rectangle _sourceBounds;
        private Rectangle _renderBounds;
        private readonly FrameCounter _counter;
        private readonly ILanguageService _languageService;
        /// <summary>
        /// _pressed means a press began inside the bounds and may become a click on release;
        /// _pressedOutside means the press began outside, so the sprite ignores it until the button
        /// is released.
        /// </summary>
        private bool _pressed;
        private bool _pressedOutside;

        public SpriteComponent(Game game) : base(game)
        {
            _counter = new FrameCounter(game) { Target = this };
            _languageService = game.Services.GetService<ILanguageService>();
            // Starts at the lowest possible depth value.
            DepthPoint = float.MinValue;
        }

        public override float X
        {
            get { return base.X; }
            set
            {
                // Without a Sprite there is no alignment to apply, so the value is stored as is;
                // otherwise it goes through the Utility helper that matches the alignment.
                if (Sprite == null)
                {
                    base.X = value;
                    return;
                }
                switch (Sprite.HorizontalAlignment)
                {
                    case HorizontalAlignment.Center:
                        base.X = Utility.CenterByX(value);
                        break;
                    case HorizontalAlignment.Right:
                        base.X = Utility.Right(value);
                        break;
                    default:
                        base.X = value;
                        break;
                }
            }
        }
        public override float Y
        {
            get { return base.Y; }
            set
            {
                if (Sprite == null)
                {
                    base.Y = value;
                    return;
                }
                switch (Sprite.VerticalAlignment)
                {
                    case VerticalAlignment.Center:
                        base.Y = Utility.CenterByY(value);
                        break;
                    case VerticalAlignment.Bottom:
                        base.Y = Utility.Bottom(value);
                        break;
                    default:
                        base.Y = value;
                        break;
                }
            }
        }

        public override Rectangle Bounds
        {
            get { return _bounds; }
        }
        public Rectangle CullBounds
        {
            get { return _cullBounds; }
        }

        protected override void LoadContent()
        {
            base.LoadContent();
            if (Sprite != null)
            {
                LoadTexture();
                // Placement is copied after LoadTexture and goes through the aligning X and Y
                // setters.
                X = Sprite.X;
                Y = Sprite.Y;
                Width = Sprite.Width;
                Height = Sprite.Height;
                Alpha = Sprite.Alpha;
                Rotate = Sprite.Rotate;
                // Sets up the frame counter with the sprite's frame list and last frame.
                _counter.MaxFrame = (int)Sprite.MaxFrame;
                _counter.Element = Element;
                _counter.Frames = Sprite.Frames;
            }
        }
        protected virtual void LoadTexture()
        {
            if (!string.IsNullOrEmpty(Sprite.Name))
            {
                var culture = "";
                // Only sprites marked HasCulture get the "-zh" suffix, and only when the language
                // service reports Chinese.
                if (Sprite.HasCulture)
                {
                    var cultureCode = _languageService.Culture;
                    if (cultureCode == Culture.Chinese)
                    {
                        culture = "-zh";
                    }
                }
                // Some reserved sprite names choose their texture at runtime, using the element's
                // own name, the current achievement icon or the current level's minimap, each with
                // the culture suffix.
                if (Sprite.Name == "aselementname")
                {
                    Texture = Content.LoadTexture(Element.Name + culture, true);
                }
                else if (Sprite.Name == "achievementget" && !string.IsNullOrEmpty(GameDataManager.AchievementIcon))
                {
                    Texture = Content.LoadTexture(GameDataManager.AchievementIcon + culture, true);
                }
                else if (Sprite.Name == "minimap" && !string.IsNullOrEmpty(GameDataManager.CurrentLevel))
                {
                    Texture = Content.LoadTexture("minimap_" + GameDataManager.CurrentLevel.ToLower() + culture, true);
                }
                else
                {
                    Texture = Content.LoadTexture(Sprite.Name + culture, !Sprite.IsTiled);
                }
            }
            DefaultColor = Color.White;
            // Tintable sprites on an element take that element's level color; otherwise a Type
            // starting with "colorswatch" uses the rest of the type as the color key, so
            // "colorswatchsky" looks up "sky".
            if (Sprite.Tintable && Element != null)
            {
                DefaultColor = Colors.GetLevelColor(Element.Name, DefaultColor);
            }
            else if (!string.IsNullOrEmpty(Sprite.Type) && Sprite.Type.StartsWith("colorswatch"))
            {
                var type = Sprite.Type.Replace("colorswatch", "");
                DefaultColor = Colors.GetLevelColor(type, DefaultColor);
            }
        }
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            if (_counter != null)
            {
                _counter.Update(gameTime);
            }
            // Click handling runs only when no earlier component has claimed input this frame and
            // the sprite has something to do on a click.
            if (!InputManager.InUse && Sprite != null && Element != null && (Sprite.ClickState != null && !string.IsNullOrEmpty(Sprite.ClickState.Name) || OnClickAction != null))
            {
                // UI elements are hit-tested in screen space, world elements in world space.
                if (Bounds.Contains(InputManager.ScreenPosition) && Element.UIElement || Bounds.Contains(InputManager.WorldPosition) && !Element.UIElement)
                {
                    if (!_pressedOutside)
                    {
                        // Claims input so later components skip it this frame, unless the click
                        // state allows click-through.
                        if (Sprite.ClickState == null || !Sprite.ClickState.AllowClickThrough)
                        {
                            InputManager.InUse = true;
                        }
                        if (InputManager.Pressed)
                        {
                            // MouseDownClick sprites fire on press; the others only mark the press
                            // and fire on release. A press on a level entrance is recorded only
                            // while the stickman's current state allows user walking.
                            if (Sprite.MouseDownClick)
                            {
                                _pressedOutside = _pressed = false;
                                OnClicked();
                            }
                            else if (Element.Type != "levelentrance" || GameDataManager.Stickman != null && GameDataManager.Stickman.CurrentState != null && GameDataManager.Stickman.CurrentState.AllowUserWalk)
                            {
                                _pressed = true;
                            }
                        }
                        else if (_pressed)
                        {
                            // Releasing inside after a recorded press completes the click.
                            _pressedOutside = _pressed = false;
                            OnClicked();
                        }
                    }
                    else if (!InputManager.Pressed)
                    {
                        // A press that began outside stays ignored until release clears both
                        // flags.
                        _pressed = _pressedOutside = false;
                    }
                }
                else if (InputManager.Pressed)
                {
                    // Pressing outside the bounds cancels a pending press, so dragging off the
                    // sprite and releasing does not click.
                    _pressedOutside = true;
                    _pressed = false;
                }
                else
                {
                    _pressedOutside = _pressed = false;
                }
            }
            CalculateRenderGeometry();
        }
        public override void CalculateRenderGeometry()
        {
            _bounds = new Rectangle();
            if (Element != null)
            {
                _bounds = new Rectangle();
                // Local coordinates are scaled and offset by the element; a null ScaleX or ScaleY
                // reads as 0 and collapses the bounds.
                _bounds.X = (int)(X * Element.ScaleX.GetValueOrDefault() + Element.X.GetValueOrDefault());
                _bounds.Y = (int)(Y * Element.ScaleY.GetValueOrDefault() + Element.Y.GetValueOrDefault());
                _bounds.Width = (int)(Width * Element.ScaleX.GetValueOrDefault());
                _bounds.Height = (int)(Height * Element.ScaleY.GetValueOrDefault());
            }
            else
            {
                _bounds = new Rectangle((int)X, (int)Y, (int)Width, (int)Height);
            }

            // Example: Width 50 and Height 20, rotated with no element, give radius 50 × 1.42 = 71
            // and a 142 by 142 cull box starting at (X − 71, Y − 71).
            if (Rotate != 0)
            {
                var radius = 0f;
                if (Height > Width)
                {
                    radius = Height;
                }
                else
                {
                    radius = Width;
                }
                radius *= MaxHypotenuseRatio;
                _cullBounds = new Rectangle();
                if (Element != null)
                {
                    _cullBounds.X = (int)((X - radius) * Element.ScaleX.GetValueOrDefault() + Element.X.GetValueOrDefault());
                    _cullBounds.Y = (int)((Y - radius) * Element.ScaleY.GetValueOrDefault() + Element.Y.GetValueOrDefault());
                    _cullBounds.Width = (int)(radius * 2 * Element.ScaleX.GetValueOrDefault());
                    _cullBounds.Height = (int)(radius * 2 * Element.ScaleY.GetValueOrDefault());
                }
                else
                {
                    _cullBounds = new Rectangle();
                    _cullBounds.X = (int)(X - radius);
                    _cullBounds.Y = (int)(Y - radius);
                    _cullBounds.Width = (int)(radius * 2);
                    _cullBounds.Height = (int)(radius * 2);
                }
            }
            else
            {
                // Unrotated sprites cull against their own bounds.
                _cullBounds = _bounds;
            }

            if (Texture != null && Sprite != null)
            {
                // Atlas frames cannot be tiled, so a tiled sprite on an atlas frame throws.
                if (Texture.SpriteTile != null)
                {
                    _sourceBounds = Texture.SpriteTile.Frame;
                    if (Sprite.IsTiled)
                    {
                        throw new InvalidOperationException("Cannot tile sprite: " + Sprite.Name);
                    }

                    // Trimmed frames hold only part of the original image, so the destination is
                    // offset and shrunk in proportion. Example: SourceSize 100×100 and
                    // SpriteSourceSize at (10, 20) sized 80×60, with bounds of 200×200, give a
                    // render rect offset by (20, 40) and sized 160×120.
                    if (Texture.SpriteTile.Trimmed)
                    {
                        var renderOffset = new Vector2(Texture.SpriteTile.SpriteSourceSize.X, Texture.SpriteTile.SpriteSourceSize.Y);
                        renderOffset.X *= (_bounds.Width / Texture.SpriteTile.SourceSize.X);
                        renderOffset.Y *= (_bounds.Height / Texture.SpriteTile.SourceSize.Y);
                        _renderBounds.X = _bounds.X + (int)renderOffset.X;
                        _renderBounds.Y = _bounds.Y + (int)renderOffset.Y;
                        _renderBounds.Width = (int)((float)_bounds.Width * ((float)Texture.SpriteTile.SpriteSourceSize.Width / Texture.SpriteTile.SourceSize.X));
                        _renderBounds.Height = (int)((float)_bounds.Height * ((float)Texture.SpriteTile.SpriteSourceSize.Height / Texture.SpriteTile.SourceSize.Y));
                    }
                    else
                    {
                        _renderBounds = _bounds;
                    }
                    // Returns so the non-atlas assignments below do not overwrite the atlas
                    // rectangles.
                    return;
                }
                if (Sprite.IsTiled)
                {
                    // Tiled sprites sample a source area as large as their on-screen bounds rather
                    // than the texture's own size.
                    _sourceBounds = new Rectangle(0, 0, Bounds.Width, Bounds.Height);
                }
                else
                {
                    _sourceBounds = Texture.Texture.Bounds;
                }
                _renderBounds = _bounds;
            }
        }

        protected virtual void OnClicked()
        {
            // The click state is published on the channel named by its Type, carrying this
            // component and its element.
            if (Sprite.ClickState != null)
            {
                Messenger.Publish(Sprite.ClickState.Type, new GlobalMessage(this, Sprite.ClickState, Element));
            }
            if (OnClickAction != null)
            {
                OnClickAction(this);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            // World sprites outside the camera are skipped; UI elements are always drawn.
            if ((Element == null || !Element.UIElement) && !Camera.Bounds.Intersects(CullBounds))
            {
                return;
            }
            
            if (Texture != null &&  Alpha != 0 && Sprite != null)
            {
                var color = DefaultColor;
                // Pressed or selected sprites draw grey and targeted ones light pink, in place of
                // DefaultColor.
                if (_pressed || (Element != null && Element.Selected))
                {
                    color = Color.Gray;
                }
                else if (Element != null && Element.Targeted)
                {
                    color = Color.LightPink;
                }
                // Rotation is applied about the top-left of the render rectangle, which the cull
                // radius above allows for.
                SpriteBatch.Draw(Texture.Texture, _renderBounds, _sourceBounds, color.ApplyAlpha(Alpha), Rotate, Vector2.Zero, Sprite.GetSpriteEffect(), 0f);
            }
        }
        /// <summary>
        /// Restores placement from the Sprite and restarts the frame counter.
        /// </summary>
        public override void Reset()
        {
            if (Sprite != null)
            {
                X = Sprite.X;
                Y = Sprite.Y;
                Width = Sprite.Width;
                Height = Sprite.Height;
                Alpha = Sprite.Alpha;
                Rotate = Sprite.Rotate;
            }
            _counter.Reset();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Drops the texture and sprite references and disposes the owned frame counter.
            Texture = null;
            Sprite = null;
            _counter.Dispose();
        }
    }
}
