/*
 * Defines a clickable region tied to a state name, with right and left destination points and
 * frames keyed by integer. The destination vectors are built from the stored floats on each read.
 * Clone copies shallowly, and ToString prints everything.
 */
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Json
{
  public class ItemClickBound
  {
    public string Type;
    public string State;

    public float DestinationRightX;
    public float DestinationRightY;

    public float DestinationLeftX;
    public float DestinationLeftY;

    private Dictionary<int, Frame> _frames;
    public Dictionary<int, Frame> Frames
    {
      get { return _frames ?? (_frames = new Dictionary<int, Frame>()); }
      set { _frames = value; }
    }

    /// <summary>
    /// Vector2 is a struct, so changing the returned value leaves DestinationRightX and
    /// DestinationRightY as they were; set the float fields instead.
    /// </summary>
    public Vector2 DestinationRight
    {
      get { return new Vector2(DestinationRightX, DestinationRightY); }
    }

    public Vector2 DestinationLeft
    {
      get { return new Vector2(DestinationLeftX, DestinationLeftY); }
    }

    /// <summary>
    /// Frames is shared with the clone rather than copied.
    /// </summary>
    public ItemClickBound Clone()
    {
      var itemClickBound = new ItemClickBound
      {
        Type = Type,
        State = State,
        DestinationRightX = DestinationRightX,
        DestinationRightY = DestinationRightY,
        DestinationLeftX = DestinationLeftX,
        DestinationLeftY = DestinationLeftY,
        Frames = Frames
      };
      return itemClickBound;
    }

    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.AppendLine("[ItemClickBound]");
      sb.Append("Type: ");
      sb.AppendLine(Type);
      sb.Append("State: ");
      sb.AppendLine(State);

      sb.Append("DestinationRight: ");
      sb.AppendLine(DestinationRight.ToString());


      sb.Append("DestinationLeft: ");
      sb.AppendLine(DestinationLeft.ToString());

      // The Frames header is written even when the dictionary is empty.
      sb.AppendLine("Frames: ");
      foreach (var frame in Frames)
      {
        sb.AppendLine(frame.ToString());
      } 
      return sb.ToString();
    }
  }
}
