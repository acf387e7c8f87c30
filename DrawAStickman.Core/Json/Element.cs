/*
 * Models an element with position and size, optional scale and rotation, a start position, a list
 * of states and path points. Geometry is derived on demand in a chain. Bounds needs X, Y, Width
 * and Height; Origin is the centre of Bounds; ProjectileOrigin starts from Origin and can replace
 * either axis with a scaled offset from X or Y. Each derived property returns null when an input
 * is missing, so every one needs a null check before use.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Json
{
  public class Element
  {
    public string JSONFile;
    public string Name;
    public string Type;

    public string StartState;
    
    public float? Rotate;
    public float? ScaleX;
    public float? ScaleY;
    public float MinScale = 0.1f;
    public float MaxScale = 5.0f;

    public float? X;
    public float? Y;

    public float? Width;
    public float? Height;

    public float? DepthPointOffset;
    public bool Moves;
    public bool IsProjectile;

    public float? StartX;
    public float? StartY;

    /// <summary>
    /// Returns a point only when both StartX and StartY are set; either one alone gives null.
    /// </summary>
    public virtual Vector2? StartPoint
    {
      get
      {
        if (StartX!=null && StartY!=null)
        {
          return new Vector2(StartX.Value, StartY.Value);
        }
        return null;
      }
    }
    /// <summary>
    /// Position and size are cast to int, which truncates toward zero, and size is multiplied by
    /// scale, with a missing scale counted as 0. Example: X 10.7, Y 20, Width 100, Height 50,
    /// ScaleX 1.5 and no ScaleY give Rectangle(10, 20, 150, 0).
    /// </summary>
    public Rectangle? Bounds
    {
      get
      {
        if (X != null && Y != null && Width != null && Height != null)
        {
          return new Rectangle((int)X.Value, (int)Y.Value, (int)((Width ?? 0)*(ScaleX ?? 0)), (int)((Height ?? 0) * (ScaleY ?? 0)));
        }
        return null;
      }
    }
    /// <summary>
    /// The centre uses integer division, so odd sizes round down: Rectangle(10, 20, 150, 41) gives
    /// (85, 40).
    /// </summary>
    public virtual Vector2? Origin
    {
      get
      {
        if (Bounds != null)
        {
          var bounds = Bounds.Value;
          return new Vector2(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }
        return null;
      }
    }

    public float? ProjectileOffsetX;
    public float? ProjectileOffsetY;
    /// <summary>
    /// Each offset that is set replaces that axis of Origin, using the unrounded X or Y rather than
    /// the truncated bounds. Example: X 10, ScaleX 2 and ProjectileOffsetX 15 give origin.X 40,
    /// while Y stays at the centre when ProjectileOffsetY is null. Origin is virtual, so an
    /// override feeds through here.
    /// </summary>
    public Vector2? ProjectileOrigin
    {
      get
      {
        if (Origin != null)
        {
          var origin = Origin.Value;

          if (ProjectileOffsetX != null)
          {
            origin.X = (X ?? 0) + (ProjectileOffsetX ?? 0) * (ScaleX ?? 0);
          }
          if (ProjectileOffsetY != null)
          {
            origin.Y = (Y ?? 0) + (ProjectileOffsetY ?? 0) * (ScaleY ?? 0);
          }
          return origin;
        }
        return null;
      }
    }


    private List<ElementState> _states;

    public List<ElementState> States
    {
      get { return _states ?? (_states = new List<ElementState>()); }
      set { _states = value; }
    }


    private List<PathPoint> _pathPoints;
    public List<PathPoint> PathPoints
    {
      get { return _pathPoints ?? (_pathPoints = new List<PathPoint>()); }
      set { _pathPoints = value; }
    }

    /// <summary>
    /// StartX, StartY, PathPoints and the projectile offsets stay as they were on the target.
    /// States is passed by reference, so both elements share one list.
    /// </summary>
    public void CopyTo(Element element)
    {
      element.JSONFile = JSONFile;
      element.Name = Name;
      element.Type = Type;
      element.StartState = StartState;
      element.Rotate = Rotate;
      element.ScaleX = ScaleX;
      element.ScaleY = ScaleY;
      element.MinScale = MinScale;
      element.MaxScale = MaxScale;
      element.X = X;
      element.Y = Y;
      element.Width = Width;
      element.IsProjectile = IsProjectile;
      element.Height = Height;
      element.DepthPointOffset = DepthPointOffset;
      element.Moves = Moves;
      element.States = States;
    }

    /// <summary>
    /// Nullable floats print through Nullable.ToString in the current culture, while MinScale and
    /// MaxScale use the invariant culture. The States and PathPoints headers appear even when those
    /// lists are empty.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.AppendLine("[Element]");

      sb.Append("Name: ");
      sb.AppendLine(Name);

      sb.Append("Type: ");
      sb.AppendLine(Type);

      sb.Append("Start State: ");
      sb.AppendLine(StartState);

      if (Rotate != null)
      {
        sb.Append("Rotate: ");
        sb.AppendLine(Rotate.ToString());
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

      if (DepthPointOffset != null)
      {
        sb.Append("DepthPointOffset: ");
        sb.AppendLine(DepthPointOffset.ToString());
      }

      if (ScaleX != null)
      {
        sb.Append("ScaleX: ");
        sb.AppendLine(ScaleX.ToString());
      }
      if (ScaleY != null)
      {
        sb.Append("ScaleY: ");
        sb.AppendLine(ScaleY.ToString());
      }

      sb.Append("MinScale: ");
      sb.AppendLine(MinScale.ToString(CultureInfo.InvariantCulture));

      sb.Append("MaxScale: ");
      sb.AppendLine(MaxScale.ToString(CultureInfo.InvariantCulture));

      sb.Append("Moves: ");
      sb.AppendLine(Moves.ToString());

      sb.Append("Selected: ");
      sb.AppendLine(Selected.ToString());

      sb.AppendLine("States: ");
      foreach (ElementState state in States)
      {
        sb.AppendLine(state.ToString());
      }

      sb.AppendLine("PathPoints: ");
      foreach (var item in PathPoints)
      {
        sb.AppendLine(item.ToString());
      }

      return sb.ToString();
    }

    #region NotUsed
    public bool UIElement;

    public bool Selected;
    public bool Targeted;

    public short? LoopCount;
    public bool Paused;
    public short? LoopIndex;
    public short? LoopTo; 
    
    #endregion
  }
}
