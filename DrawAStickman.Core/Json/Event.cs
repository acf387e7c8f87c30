/*
 * Holds a typed event with a maximum frame and frames keyed by integer, with a shallow Clone and a
 * readable dump.
 */
using System.Collections.Generic;
using System.Text;

namespace DrawAStickman.Core.Json
{
  public class Event
  {
    public string Type;
    public short MaxFrame;

    private Dictionary<int, Frame> _frames;
    public Dictionary<int, Frame> Frames
    {
      get { return _frames ?? (_frames = new Dictionary<int, Frame>()); }
      set { _frames = value; }
    }

    /// <summary>
    /// Frames is shared with the clone, not copied.
    /// </summary>
    public Event Clone()
    {
      var evt = new Event
        {
          Type = Type,          
          MaxFrame = MaxFrame,
          Frames = Frames
        };
      return evt;
    }

    /// <summary>
    /// MaxFrame is not printed, and the Frames header appears even when there are no frames.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.AppendLine("[Event]");
      sb.Append("Type: ");
      sb.AppendLine(Type);

      sb.AppendLine("Frames: ");
      foreach (var frame in Frames)
      {
        sb.AppendLine(frame.ToString());
      } 
      return sb.ToString();
    }

  }
}
