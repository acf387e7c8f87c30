/*
 * Hit-test area for a level trigger, attached either to a scene element or to a player drawing.
 * After Initialize it listens on the channel named by Trigger.Type for single-rectangle and
 * multi-rectangle event messages. Each overlap adds a TriggerDistance to the message's
 * FiredTriggers, tagged with the element or with the drawing. A FrameCounter is given the same
 * element, drawing and frame list, and is updated and reset along with this component.
 */
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
  public class TriggerComponent : BaseGameComponent
  {
    private readonly FrameCounter _counter;
    public DrawingComponent DrawingComponent;
    public Trigger Trigger;

    public TriggerComponent (Game game) : base (game)
    {
      _counter = new FrameCounter(game)
      {
        Target = this
      };
    }

    public override Rectangle Bounds
    {
      get {
        if (Element != null)
        {
          // Element-relative: offsets and sizes are multiplied by the element's scale and shifted
          // by its position, and a null scale or position contributes 0. For example, X 10 with
          // ScaleX 2 and Element.X 100 gives 120.
          return new Rectangle
          {
            X = (int) ((X * Element.ScaleX ?? 0) + (Element.X ?? 0)),
            Y = (int) ((Y * Element.ScaleY ?? 0) + (Element.Y ?? 0)),
            Width = (int) (Width * Element.ScaleX ?? 0),
            Height = (int) (Height * Element.ScaleY ?? 0)
          };
        }

        if (DrawingComponent != null)
        {
          // Drawing-relative: X, Y, Width and Height are read as percentages of the drawing
          // component's size, so a Width of 100 spans the whole drawing.
          return new Rectangle
          {
            X = (int) (DrawingComponent.X + (X / 100) * DrawingComponent.Width),
            Y = (int) (DrawingComponent.Y + (Y / 100) * DrawingComponent.Height),
            Width = (int) ((Width/100) * DrawingComponent.Width),
            Height = (int) ((Height/100) * DrawingComponent.Height)
          };
        }

        return base.Bounds;
      }
    }

    public override void Initialize ()
    {
      base.Initialize ();

      // Trigger must be set before Initialize; without it nothing is subscribed and the counter is
      // not configured.
      if (Trigger != null)
      {
        _counter.Element = Element;
        if (DrawingComponent != null)
        {
          _counter.Drawing = DrawingComponent.Drawing;
        }
        _counter.Frames = Trigger.Frames;

        Messenger.Subscribe <EventMessage> (Trigger.Type, OnEventMessage);
        Messenger.Subscribe <EventListMessage> (Trigger.Type, OnEventListMessage);
      }
    }

    public override void Update (GameTime gameTime)
    {
      base.Update (gameTime);
      _counter.Update (gameTime);
    }

    void OnEventMessage (EventMessage message)
    {
      if (Enabled && Active && Trigger != null)
      {
        if (Bounds.Intersects (message.Bounds))
        {
          // A paused element falls through to the drawing branch, so the hit is tagged with the
          // drawing if one is attached and dropped otherwise.
          if (Element != null && !Element.Paused)
          {
            message.FiredTriggers.Add (new TriggerDistance (Trigger, Bounds, message.Bounds)
            {
              Element = Element
            });
          }
          else
          {
            if (DrawingComponent != null)
            {
              message.FiredTriggers.Add (new TriggerDistance (Trigger, Bounds, message.Bounds)
              {
                Drawing = DrawingComponent.Drawing
              });
            }
          }
        }
      }
    }

    void OnEventListMessage (EventListMessage message)
    {
      if (Enabled && Active && Trigger != null)
      {
        Rectangle triggerBounds = Bounds;
        // The whole event area is tested first. The sub-rectangles are relative to message.Bounds
        // and are shifted by its X and Y before each test, and every overlapping sub-rectangle
        // adds its own entry.
        if (triggerBounds.Intersects (message.Bounds))
        {
          if (Element != null && !Element.Paused)
          {
            foreach (Rectangle subBounds in message.SubBounds)
            {
              var eventBounds = (RectangleF)subBounds;
              eventBounds.X += message.Bounds.X;
              eventBounds.Y += message.Bounds.Y;
              if (triggerBounds.Intersects ((Rectangle)eventBounds))
              {
                message.FiredTriggers.Add (new TriggerDistance (Trigger, Bounds, (Rectangle)eventBounds)
                {
                  Element = Element
                });
              }
            }
          }
          else if (DrawingComponent != null)
          {
            foreach (Rectangle subBounds in message.SubBounds)
            {
              var eventBounds = (RectangleF)subBounds;
              eventBounds.X += message.Bounds.X;
              eventBounds.Y += message.Bounds.Y;
              if (Bounds.Intersects ((Rectangle)eventBounds))
              {
                message.FiredTriggers.Add (new TriggerDistance (Trigger, Bounds, (Rectangle)eventBounds)
                {
                  Drawing = DrawingComponent.Drawing
                });
              }
            }
          }
        }
      }
    }

    public override void Reset ()
    {
      _counter.Reset ();
    }

    protected override void Dispose (bool disposing)
    {
      base.Dispose (disposing);
      
      _counter.Dispose ();
      DrawingComponent = null;

      // This unsubscribes by the current Trigger.Type, which must match the type that was
      // subscribed in Initialize.
      if (Trigger != null)
      {
        Messenger.Unsubscribe<EventMessage> (Trigger.Type, OnEventMessage);
        Messenger.Unsubscribe <EventListMessage> (Trigger.Type, OnEventListMessage);
      }
    }
  }

  /// <summary>
  /// One fired trigger, with its bounds and the squared distance between the trigger and event
  /// centers; for example, centers (10,10) and (13,14) give 9 + 16 = 25. Element or Drawing records
  /// which owner fired.
  /// </summary>
  public class TriggerDistance
  {
    public Json.Element Element;
    public Drawing Drawing;
    public float Distance;
    public Trigger Trigger;
    public Rectangle TriggerBounds;

    public TriggerDistance (Trigger trigger, Rectangle triggerBounds, Rectangle eventBounds)
    {
      float x = triggerBounds.Center.X - eventBounds.Center.X;
      float y = triggerBounds.Center.Y - eventBounds.Center.Y;
      Distance = (x * x) + (y * y);
      Trigger = trigger;
      TriggerBounds = triggerBounds;
    }
  }
}
