/*
 * Stores one frame of a drawing state: an index, an optional alpha, an optional translation, four
 * optional corner points, an optional delete flag and a lock point name, with a ToString that
 * prints them for inspection.
 */
using System;
using System.Globalization;
using System.Text;
using Microsoft.Xna.Framework;


namespace DrawAStickman.Core.Json
{
  public class DrawingFrame
  {
    public short Index;

    public byte? Alpha;

    public float? TranslateX;
    public float? TranslateY;

    public float? TopLeftX;
    public float? TopLeftY;

    public float? TopRightX;
    public float? TopRightY;

    public float? BottomLeftX;
    public float? BottomLeftY;

    public float? BottomRightX;
    public float? BottomRightY;

    public bool? Delete;

    public string LockPoint;

    /// <summary>
    /// Missing translation and corner values print as 0, so an unset coordinate and an explicit 0
    /// look the same here. Alpha and Delete go through Nullable.ToString, which gives an empty
    /// string when they are null.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.Append("Index: ");
      sb.AppendLine(Index.ToString(CultureInfo.InvariantCulture));

      sb.Append("Alpha: ");
      sb.AppendLine(Alpha.ToString());

      sb.Append("Translate X: ");
      sb.AppendLine((TranslateX ?? 0).ToString(CultureInfo.InvariantCulture));

      sb.Append("Translate Y: ");
      sb.AppendLine((TranslateY ?? 0).ToString(CultureInfo.InvariantCulture));

      sb.Append("Top Left: ");
      sb.AppendLine(new Vector2(TopLeftX ?? 0, TopLeftY ?? 0).ToString());
      
      sb.Append("Top Right: ");
      sb.AppendLine(new Vector2(TopRightX ?? 0, TopRightY ?? 0).ToString());
      
      sb.Append("Bottom Left: ");
      sb.AppendLine(new Vector2(BottomLeftX ?? 0, BottomLeftY ?? 0).ToString());
      
      sb.Append("Bottom Right: ");
      sb.AppendLine(new Vector2(BottomRightX ?? 0, BottomRightY ?? 0).ToString());

      sb.Append("Delete: ");
      sb.AppendLine(Delete.ToString());

      sb.Append("Lock Point: ");
      sb.AppendLine(LockPoint);

      return sb.ToString();
    }

  }
}
