/*
 * Keeps one color per drawn line alongside the line data managed by DrawingComponent, and applies
 * that color just before each line is drawn. A global "color" message sets SelectedColor. A new
 * line takes SelectedColor when it is started, and a line still being drawn with no points yet is
 * recolored in place. LoadContent picks the default color from the drawing type. When the drawing
 * has a LoadFrom source, it restores the color list from GameDataManager or fills it with the
 * default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace DrawAStickman.Core
{
    public class ColorDrawingComponent : DrawingComponent
    {
        /// <summary>
        /// Entry i colors line i, and ChangeSelectedColor treats the last entry as the color of the
        /// line in progress. Starts with a single entry, and Clear resets it to that same state.
        /// </summary>
        public List<Color> LineColors;
        public Color SelectedColor;

        public ColorDrawingComponent(Game game) : base(game)
        {
            // Paired with the Unsubscribe in Dispose, so the handler is removed when the component
            // is disposed.
            Messenger.Subscribe<GlobalMessage>("color", OnColorMessage);
            LineColors = new List<Color>() { DefaultColor };
        }

        protected override void LoadContent()
        {
            if (Drawing != null)
            {
                if (Drawing.Type == TypeStickman)
                {
                    // Stickman drawings default to gray and every other type to orange. Setting
                    // the selected color here also recolors the pending line if it has no points
                    // yet.
                    DefaultColor = Colors.StickmanGray;
                    ChangeSelectedColor(DefaultColor);

                    if (Drawing.UserDraw)
                    {
                        // Only user-drawn stickman drawings publish the "setswatches" color event.
                        PublishGlobalEvent("color", "setswatches");
                    }
                }
                else
                {
                    DefaultColor = Colors.StickmanOrange;
                    ChangeSelectedColor(DefaultColor);
                }
            }

            base.LoadContent();

            // Runs after base.LoadContent, so Nodes.Count is read once the base class has loaded
            // its content.
            if (Drawing != null && Drawing.LoadFrom != null)
            {
                if (GameDataManager.StickmanColors != null && Drawing.LoadFrom == TypeStickman)
                {
                    CopyFromColors(GameDataManager.StickmanColors);
                }
                else if (GameDataManager.FriendColors != null && Drawing.LoadFrom == TypeStickmanFriend)
                {
                    CopyFromColors(GameDataManager.FriendColors);
                }
                else
                {
                    // No saved colors for this source, so each existing node list gets
                    // DefaultColor. For example, three entries in Nodes yield three DefaultColor
                    // entries.
                    LineColors.Clear();
                    for (int i = 0; i < Nodes.Count; ++i)
                    {
                        LineColors.Add(DefaultColor);
                    }
                }
            }
        }

        /// <summary>
        /// Color is a struct, so the returned list holds independent values and later edits to
        /// LineColors do not change it.
        /// </summary>
        public List<Color> CopyOfColors()
        {
            List<Color> copy = new List<Color>();
            foreach (Color color in LineColors)
            {
                copy.Add(color);
            }
            return copy;
        }

        public void CopyFromColors(List<Color> colors)
        {
            LineColors.Clear();
            foreach (Color color in colors)
            {
                LineColors.Add(color);
            }
        }

        public void ChangeSelectedColor(Color color)
        {
            SelectedColor = color;
            // Acts only while the drawing is not completed, and only when the selection differs
            // from the last entry's color.
            if (!Completed && LineColors.Last() != SelectedColor)
            {
                // we are currently drawing a line - modify the currect line color - check
                // if there are any points in the current line first
                if (Nodes.Last().Count <= 0)
                {
                    // The current line has no points yet, so changing its color alters nothing
                    // already drawn. A line with points keeps its color, and the new selection
                    // applies to the next line through OnAddNewLine.
                    LineColors[LineColors.Count - 1] = SelectedColor;
                }
            }
        }

        public override void OnAddNewLine()
        {
            LineColors.Add(SelectedColor);
        }

        public override void PerLineMethod(int index)
        {
            Color color;

            if (DrawFlash)
            {
                color = FlashColor;
            }
            else
            {
                // Indexes past the list, such as when CopyFromColors supplied fewer colors than
                // there are lines, fall back to DefaultColor instead of throwing.
                if (index < LineColors.Count)
                {
                    color = LineColors[index];
                }
                else
                {
                    color = DefaultColor;
                }
            }

            // Flashing overrides every line's own color, and the chosen color is then faded by
            // Alpha.
            DrawColor = color.ApplyAlpha(Alpha);
        }

        public override void Undo()
        {
            base.Undo();

            if (!Completed)
            {
                if (LineColors.Count > 1)
                {
                    // Removes the second-to-last entry and keeps the last one, which
                    // ChangeSelectedColor treats as the current line's color. For example, [red,
                    // blue, green] becomes [red, green].
                    LineColors.RemoveAt(LineColors.Count - 2);
                }
            }
        }

        public override void Clear()
        {
            base.Clear();
            // A new list rather than LineColors.Clear(), so any reference to the old public list
            // keeps its contents.
            LineColors = new List<Color>() { DefaultColor };
        }

        protected void OnColorMessage(GlobalMessage message)
        {
            if (message.Event.Name == "setcolor")
            {
                if (message.Element != null)
                {
                    // The element's name is mapped to a level color, with DefaultColor passed in
                    // as the fallback.
                    Color color = Colors.GetLevelColor(message.Element.Name, DefaultColor);
                    ChangeSelectedColor(color);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            Messenger.Unsubscribe<GlobalMessage>("color", OnColorMessage);
            base.Dispose(disposing);
        }
    }
}
