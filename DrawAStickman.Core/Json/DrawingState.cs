/*
 * Describes one named state of a drawing: loop values, three flags, a pencil image name, frames
 * keyed by integer, a list of triggers and global events keyed by integer. Clone makes a shallow
 * copy, and ToString gives a readable dump that lists only the collections holding items.
 */
using System.Collections.Generic;
using System.Text;


namespace DrawAStickman.Core.Json
{
  public class DrawingState
  {
    public int? LoopCount;
    public int? LoopIndex;
    public int? LoopTo;

    public string Name;
    
    public bool AllowUserWalk;
    public bool IgnoreAllCollision;
    public bool Invincible;

    public string PencilImage;

    /// <summary>
    /// Frames and GlobalEvents use int keys while the stored objects carry their own short Index;
    /// nothing in this class makes the two agree.
    /// </summary>
    private Dictionary<int, DrawingFrame> _frames;

    /// <summary>
    /// Like the other collections here, the getter creates an empty collection on first read or
    /// after null was assigned, so it never returns null.
    /// </summary>
    public Dictionary<int, DrawingFrame> Frames
    {
      get { return _frames ?? (_frames = new Dictionary<int, DrawingFrame>()); }
      set { _frames = value; }
    }

    private List<Trigger> _triggers;
    public List<Trigger> Triggers
    {
      get { return _triggers ?? (_triggers = new List<Trigger>()); }
      set { _triggers = value; }
    }

    private Dictionary<int, GlobalEvent> _globalEvents;
    public Dictionary<int, GlobalEvent> GlobalEvents
    {
      get { return _globalEvents ?? (_globalEvents = new Dictionary<int, GlobalEvent>()); }
      set { _globalEvents = value; }
    }

    /// <summary>
    /// The new state gets the same Frames, Triggers and GlobalEvents instances, not copies, so
    /// editing a frame or trigger through the clone changes the original too. Reading those
    /// properties also creates empty collections on this state if it had none.
    /// </summary>
    public DrawingState Clone()
    {
      var drawingState = new DrawingState
        {
          LoopIndex = LoopIndex,
          LoopCount = LoopCount,
          LoopTo = LoopTo,
          Name = Name,
          AllowUserWalk = AllowUserWalk,
          IgnoreAllCollision = IgnoreAllCollision,
          Invincible = Invincible,
          PencilImage = PencilImage,
          Frames = Frames,
          Triggers = Triggers,
          GlobalEvents = GlobalEvents
        };

      return drawingState;
    }

    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.AppendLine("[DrawingState]");

      sb.Append("Name: ");
      sb.AppendLine(Name);

      sb.Append("AllowUserWalk: ");
      sb.AppendLine(AllowUserWalk.ToString());

      sb.Append("IgnoreAllCollision: ");
      sb.AppendLine(IgnoreAllCollision.ToString());

      sb.Append("PencilImage: ");
      sb.AppendLine(PencilImage);

      if (LoopIndex!=null)
      {
        sb.Append("LoopIndex: ");
        sb.AppendLine(LoopIndex.ToString());
      }
      if (LoopTo != null)
      {
        sb.Append("LoopTo: ");
        sb.AppendLine(LoopTo.ToString());
      }
      if (LoopCount != null)
      {
        sb.Append("LoopCount: ");
        sb.AppendLine(LoopCount.ToString());
      }


      // Dictionary entries print through KeyValuePair.ToString, giving '[key, value]' with the
      // frame's own multi-line text as the value.
      if (Frames.Count > 0)
      {
        sb.AppendLine("Frames: ");        
        foreach (var item in Frames)
        {
          sb.AppendLine(item.ToString());
        }
      }

      if (Triggers.Count > 0)
      {
        sb.AppendLine("Triggers: ");
        foreach (var trigger in Triggers)
        {
          sb.AppendLine(trigger.ToString());
        }
      }

      if (GlobalEvents.Count > 0)
      {
        sb.AppendLine("Global Events: ");
        foreach (var trigger in GlobalEvents.Values)
        {
          sb.AppendLine(trigger.ToString());
        }
      }

      return sb.ToString();
    }
  }
}
