using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core
{


    /// <summary>
    /// Simple Key.
    /// </summary>
    public struct SimpleKey
    {
        /// <summary>
        /// The label.
        /// </summary>
        public String Label;
        /// <summary>
        /// The label offset.
        /// </summary>
        public Vector2 LabelOffset;
        /// <summary>
        /// The parent.
        /// </summary>
        public KeyboardComponent Parent;

        /// <summary>
        /// The X position.
        /// </summary>
        public float X;

        /// <summary>
        /// The Y position.
        /// </summary>
        public float Y;

        /// <summary>
        /// The width.
        /// </summary>
        public int Width;

        /// <summary>
        /// The height.
        /// </summary>
        public int Height;

        /// <summary>
        /// The just pressed.
        /// </summary>
        public float JustPressed;



        /// <summary>
        /// Gets the label position.
        /// </summary>
        /// <value>The label position.</value>
        public Vector2 LabelPosition { get { return new Vector2(Bounds.X + LabelOffset.X, Bounds.Y + LabelOffset.Y); } }


        /// <summary>
        /// Gets the color.
        /// </summary>
        /// <value>The color.</value>
        public Color color
        {
            // A key darkens while JustPressed is positive.
            get
            {
                if (this.JustPressed > 0f)
                    return Color.DarkGray;
                else
                    return Color.White;

            }
        }


        /// <summary>
        /// Gets the bounds.
        /// </summary>
        /// <value>The bounds.</value>
        public Rectangle Bounds
        {
            get
            {
                // With a parent, X and Y are relative to the parent's position. The sum is
                // truncated to whole pixels.
                if (Parent != null)
                {
                    return new Rectangle
                    {
                        X = (int)(Parent.X + X),
                        Y = (int)(Parent.Y + Y),
                        Width = Width,
                        Height = Height
                    };
                }

                // Without a parent, X and Y are absolute screen coordinates.
                return new Rectangle
                {
                    X = (int)X,
                    Y = (int)Y,
                    Width = Width,
                    Height = Height
                };


            }
        }


        /// <summary>
        /// Sets the label offset.
        /// </summary>
        /// <param name="spriteFont">Sprite font.</param>
        public void SetLabelOffset(SpriteFont spriteFont)
        {
            // Centers the label in the key. For example, Width 100 and text width 60 give an
            // offset of 20. Because SimpleKey is a struct, calling this on a copy leaves the
            // stored key unchanged.
            var measuredFontsize = spriteFont.MeasureString(this.Label);
            this.LabelOffset.X = ((Width - measuredFontsize.X) * 0.5f);
            this.LabelOffset.Y = ((Height - measuredFontsize.Y) * 0.5f);
        }

    }
}
