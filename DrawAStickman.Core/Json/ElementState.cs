/*
 * Describes one named state of an element: loop values, a maximum frame, AI settings, optional
 * tuning numbers, flags, a hit state name, projectile offsets and a set of collections. Lists hold
 * events, sprites, triggers and click bounds. Per-frame data such as depth points, translations,
 * sounds, global events and camera states sits in dictionaries keyed by integer, and
 * CollisionBounds holds several such dictionaries. Every collection is created empty on first
 * read, Clone copies the state shallowly, and ToString prints only the parts that carry a value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Json
{
  public class ElementState
  {
    public string Name;

    /// <summary>
    /// Loop values are short here but int in DrawingState; Clone and ToString pass them through
    /// unchanged.
    /// </summary>
    public short? LoopCount;
    public short? LoopIndex;
    public short? LoopTo;
    
    /// <summary>
    /// ToString prints MaxFrame only when it is above zero, so 0 and negative values are left out.
    /// </summary>
    public short MaxFrame;
    
    public string AIType;
    public string AIPrefix;
    public string OnPathEnd;

    public float? Weight;
    public float? Perception;
    public float? Speed;

    /// <summary>
    /// These flags appear in ToString only when true.
    /// </summary>
    public bool IgnoreLevelBounds;
    public bool IgnoreAllCollision;
    public bool Reused;

    public string HitState;

    /// <summary>
    /// These offsets are separate from Element's own ProjectileOffsetX and ProjectileOffsetY;
    /// nothing in this class feeds them into Element.ProjectileOrigin.
    /// </summary>
    public float? ProjectileOffsetX;
    public float? ProjectileOffsetY;

    private List<Event> _events;
    /// <summary>
    /// Assigning null is allowed, because the next read replaces it with a new empty collection.
    /// The same holds for every collection property below.
    /// </summary>
    public List<Event> Events
    {
      get { return _events ?? (_events = new List<Event>()); }
      set { _events = value; }

    }
    
    private List<Sprite> _sprites;

    public List<Sprite> Sprites
    {
      get { return _sprites ?? (_sprites = new List<Sprite>()); }
      set { _sprites = value; }
    }

    private List<Trigger> _triggers;
    public List<Trigger> Triggers
    {
      get { return _triggers ?? (_triggers = new List<Trigger>()); }
      set { _triggers = value; }
    }

    private List<ItemClickBound> _itemClickBounds;
    public List<ItemClickBound> ItemClickBounds
    {
      get { return _itemClickBounds ?? (_itemClickBounds = new List<ItemClickBound>()); }
      set { _itemClickBounds = value; }
    }


    /// <summary>
    /// Each entry of this list is its own set of frames keyed by integer. ToString flattens all of
    /// them into one run of lines with no separator between sets.
    /// </summary>
    private List<Dictionary<int, Frame>> _collisionBounds;
    public List<Dictionary<int, Frame>> CollisionBounds
    {
      get { return _collisionBounds ?? (_collisionBounds = new List<Dictionary<int, Frame>>()); }
      set { _collisionBounds = value; }
    }

    /// <summary>
    /// The int keys are independent of each Frame's short Index; nothing here checks that they
    /// match.
    /// </summary>
    private Dictionary<int, Frame> _depthPoints;
    public Dictionary<int, Frame> DepthPoints
    {
      get { return _depthPoints ?? (_depthPoints = new Dictionary<int, Frame>()); }
      set { _depthPoints = value; }
    }

    private Dictionary<int, Frame> _translations;
    public Dictionary<int, Frame> Translations
    {
      get { return _translations ?? (_translations = new Dictionary<int, Frame>()); }
      set { _translations = value; }
    }

    private Dictionary<int, Sound> _sounds;
    public Dictionary<int, Sound> Sounds
    {
      get { return _sounds ?? (_sounds = new Dictionary<int, Sound>()); }
      set { _sounds = value; }
    }

    private Dictionary<int, GlobalEvent> _globalEvents;
    public Dictionary<int, GlobalEvent> GlobalEvents
    {
      get { return _globalEvents ?? (_globalEvents = new Dictionary<int, GlobalEvent>()); }
      set { _globalEvents = value; }
    }



    private Dictionary<int, Frame> _cameraStates;
    public Dictionary<int, Frame> CameraStates
    {
      get { return _cameraStates ?? (_cameraStates = new Dictionary<int, Frame>()); }
      set { _cameraStates = value; }
    }

    /// <summary>
    /// Copies every field, but all collections are shared instances, so adding an event or changing
    /// a sprite through the clone also changes this state. The object initializer reads each
    /// collection property, so this state also gains empty collections where it had none.
    /// </summary>
    public ElementState Clone()
    {
      var clone = new ElementState
        {
          Name = Name,
          AIType = AIType,
          AIPrefix = AIPrefix,
          OnPathEnd = OnPathEnd,
          Weight = Weight,
          Speed = Speed,
          Perception = Perception,
          HitState = HitState,
          IgnoreLevelBounds = IgnoreLevelBounds,
          IgnoreAllCollision = IgnoreAllCollision,
          Reused = Reused,
          ProjectileOffsetX = ProjectileOffsetX,
          ProjectileOffsetY = ProjectileOffsetY,
          LoopIndex = LoopIndex,
          LoopTo = LoopTo,
          LoopCount = LoopCount,
          MaxFrame = MaxFrame,
          Sprites = Sprites,
          Events = Events,
          Triggers = Triggers,
          ItemClickBounds = ItemClickBounds,
          DepthPoints = DepthPoints,
          CollisionBounds = CollisionBounds,
          Translations = Translations,
          Sounds = Sounds,
          GlobalEvents = GlobalEvents,
          CameraStates = CameraStates
        };

      return clone;
    }

    /// <summary>
    /// Strings are skipped when null or empty, bools when false and nullable numbers when null.
    /// Weight, Perception and Speed print in the current culture.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.AppendLine("[ElementState]");
      sb.Append("Name: ");
      sb.AppendLine(Name);

      if (!String.IsNullOrEmpty(AIType))
      {
        sb.Append("AIType: ");
        sb.AppendLine(AIType);
      }
      if (!String.IsNullOrEmpty(AIPrefix))
      {
        sb.Append("AIPrefix: ");
        sb.AppendLine(AIPrefix);
      }
      if (!String.IsNullOrEmpty(OnPathEnd))
      {
        sb.Append("OnPathEnd: ");
        sb.AppendLine(OnPathEnd);
      }
      if (Weight != null)
      {
        sb.Append("Weight: ");
        sb.AppendLine(Weight.ToString());
      }

      if (Perception != null)
      {
        sb.Append("Perception: ");
        sb.AppendLine(Perception.ToString());
      }

      if (Speed != null)
      {
        sb.Append("Speed: ");
        sb.AppendLine(Speed.ToString());
      }
      if (IgnoreLevelBounds)
      {
        sb.Append("IgnoreLevelBounds: ");
        sb.AppendLine(IgnoreLevelBounds.ToString());
      }
      if (IgnoreAllCollision)
      {
        sb.Append("IgnoreAllCollision: ");
        sb.AppendLine(IgnoreAllCollision.ToString());
      }

      if (LoopIndex != null)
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
      if (MaxFrame > 0)
      {
        sb.Append("MaxFrame: ");
        sb.AppendLine(MaxFrame.ToString(CultureInfo.InvariantCulture));
      }

      if (Events.Count > 0)
      {
        sb.AppendLine("Events: ");
        foreach (var item in Events)
        {
          sb.AppendLine(item.ToString());
        }
      }
      if (Sprites.Count > 0)
      {
        sb.AppendLine("Sprites: ");
        foreach (var item in Sprites)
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


      // Dictionary entries here and below print as KeyValuePair '[key, value]' text, except Sounds
      // and GlobalEvents, which print only their values.
      if (CollisionBounds.Count > 0)
      {
        sb.AppendLine("CollisionBounds: ");
        foreach (var dict in CollisionBounds)
        {
          foreach (var collisionBound in dict)
          {
            sb.AppendLine(collisionBound.ToString());
          }
        }
      }


      if (DepthPoints.Count > 0)
      {
        sb.AppendLine("DepthPoints: ");
        foreach (var depthPoint in DepthPoints)
        {
          sb.AppendLine(depthPoint.ToString());
        }
      }
      if (Translations.Count > 0)
      {
        sb.AppendLine("Translations: ");
        foreach (var depthPoint in Translations)
        {
          sb.AppendLine(depthPoint.ToString());
        }
      }
      if (Sounds.Count > 0)
      {
        sb.AppendLine("Sounds: ");
        foreach (var trigger in Sounds.Values)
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

      if (CameraStates.Count > 0)
      {
        sb.AppendLine("Camera States: ");
        foreach (var item in CameraStates)
        {
          sb.AppendLine(item.ToString());
        }
      }

      if (ItemClickBounds.Count > 0)
      {
        sb.AppendLine("Item Click Bounds: ");
        foreach (var trigger in ItemClickBounds)
        {
          sb.AppendLine(trigger.ToString());
        }
      }

      return sb.ToString();

    }
  }
}
