/*
 * Carries one keyframe's values: an index plus optional activity, rotation, alpha, position,
 * translation, size and scale. Null means the value is not given and leaves it out of ToString.
 */
using System.Globalization;
using System.Text;

namespace DrawAStickman.Core.Json
{
  public class Frame
  {
    public short Index;
    public bool? Active;
    public float? Rotate;
    public byte? Alpha;
    public float? X;
    public float? Y;
    public float? TranslateX;
    public float? TranslateY;
    public float? Width;
    public float? Height;
    public float? Scale;

    /// <summary>
    /// Leaves Index at 0 and every optional value null.
    /// </summary>
    public Frame()
    {
    }

    /// <summary>
    /// Assigns each argument to the field of the same name, in parameter order.
    /// </summary>
    public Frame(short index, bool? active, float? rotate, byte? alpha, float? x, float? y, float? translateX, float? translateY, float? width, float? height, float? scale)
    {
      Index = index;
      Active = active;
      Rotate = rotate;
      Alpha = alpha;
      X = x;
      Y = y;
      TranslateX = translateX;
      TranslateY = translateY;
      Width = width;
      Height = height;
      Scale = scale;
    }

    /// <summary>
    /// Index uses the invariant culture, but the optional floats go through Nullable.ToString in
    /// the current culture, so 1.5 may print as 1,5 under a locale that uses a decimal comma.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.AppendLine("[Frame]");

      sb.Append("Index: ");
      sb.AppendLine(Index.ToString(CultureInfo.InvariantCulture));
      
      // Active prints only when true; false and null are both omitted.
      if (Active==true)
      {
        sb.Append("Active: ");
        sb.AppendLine(Active.ToString());
      }
      if (Rotate != null)
      {
        sb.Append("Rotate: ");
        sb.AppendLine(Rotate.ToString());
      }
      if (Alpha != null)
      {
        sb.Append("Alpha: ");
        sb.AppendLine(Alpha.ToString());
      }
      if (X != null)
      {
        sb.Append("X: ");
        sb.AppendLine(X.ToString());
      }
      if (Y != null)
      {
        sb.Append("Y: ");
        sb.AppendLine(Y.ToString());
      }
      if (TranslateX != null)
      {
        sb.Append("TranslateX: ");
        sb.AppendLine(TranslateX.ToString());
      }
      if (TranslateY != null)
      {
        sb.Append("TranslateY: ");
        sb.AppendLine(TranslateY.ToString());
      }
      if (Width != null)
      {
        sb.Append("Width: ");
        sb.AppendLine(Width.ToString());
      }
      if (Height != null)
      {
        sb.Append("Height: ");
        sb.AppendLine(Height.ToString());
      }
      if (Scale != null)
      {
        sb.Append("Scale: ");
        sb.AppendLine(Scale.ToString());
      }

      return sb.ToString();
    }
  }
}
