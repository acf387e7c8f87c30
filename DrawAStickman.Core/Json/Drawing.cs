/*
 * Holds the settings of one drawing: plain strings and flags, optional geometry as nullable
 * floats, loop values and an ordered list of DrawingState objects. Each of those states carries
 * its own frames, triggers and global events. CopyTo moves most of these values onto another
 * Drawing. ToString renders a readable multi-line dump and hands each state's section to
 * DrawingState.ToString. The States list is created on first read, so callers can add to it
 * without a null check.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DrawAStickman.Core.Json
{
  /*
    [State]
      [Frames]
      [Triggers]
      [GlobalEvents]
     */

  public class Drawing
  {
    public string JSONFile;
    public string Name;
    public string Type;
    public string LoadFrom;
    public string SaveAs;

    public bool UserDraw;
    /// <summary>
    /// Null means no value; ToString prints each of these floats only when it has one.
    /// </summary>
    public float? InitialRotate;
    public float? StartX;
    public float? StartY;
    public float? StartWidth;
    public float? StartHeight;
    public float? CollisionWidth;
    public float? CollisionHeight;
    public bool CanHold;
    public string CollisionType;
    public bool ComplexEventBounds;
    public bool HasFeet;
    public bool Moves;
    public bool SplitDrawing;

    public int? LoopCount;
    public int? LoopIndex;
    public int? LoopTo;

    public bool DoNotCull;

    private List<DrawingState> _states;
    /// <summary>
    /// The getter never returns null. A missing list, including one cleared by assigning null, is
    /// replaced by a new empty list on the next read.
    /// </summary>
    public List<DrawingState> States
    {
      get { return _states ?? (_states = new List<DrawingState>()); }
      set { _states = value; }
    }

    /// <summary>
    /// Copies values onto the target but leaves the target's Name, SaveAs and UserDraw untouched.
    /// States is assigned by reference, so both drawings then share one list and a state added
    /// through either shows up in both. Reading States here also creates an empty list on this
    /// drawing if it had none.
    /// </summary>
    public void CopyTo(Drawing drawing)
    {
      drawing.Type = Type;
      drawing.JSONFile = JSONFile;
      drawing.LoadFrom = LoadFrom;
      drawing.StartX = StartX;
      drawing.StartY = StartY;
      drawing.StartWidth = StartWidth;
      drawing.StartHeight = StartHeight;
      drawing.CollisionWidth = CollisionWidth;
      drawing.CollisionHeight = CollisionHeight;
      drawing.CanHold = CanHold;
      drawing.CollisionType = CollisionType;
      drawing.ComplexEventBounds = ComplexEventBounds;
      drawing.HasFeet = HasFeet;
      drawing.Moves = Moves;
      drawing.SplitDrawing = SplitDrawing;
      drawing.InitialRotate = InitialRotate;
      drawing.LoopCount = LoopCount;
      drawing.LoopIndex = LoopIndex;
      drawing.LoopTo = LoopTo;
      drawing.DoNotCull = DoNotCull;
      drawing.States = States;
    }

    /// <summary>
    /// Builds a debug listing with one 'Label: value' line per field. A null string still yields
    /// its label followed by an empty line. Floats use the invariant culture so 1.5 prints with a
    /// dot in every locale, and bools print as True or False.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.AppendLine("[Drawing]");

      sb.Append("Name: ");
      sb.AppendLine(Name);

      sb.Append("CanHold: ");
      sb.AppendLine(CanHold.ToString());

      sb.Append("CollisionType: ");
      sb.AppendLine(CollisionType);

      sb.Append("ComplexEventBounds: ");
      sb.AppendLine(ComplexEventBounds.ToString());

      sb.Append("HasFeet: ");
      sb.AppendLine(HasFeet.ToString());

      sb.Append("Moves: ");
      sb.AppendLine(Moves.ToString());

      sb.Append("SplitDrawing: ");
      sb.AppendLine(SplitDrawing.ToString());

      sb.Append("Type: ");
      sb.AppendLine(Type);

      sb.Append("LoadFrom: ");
      sb.AppendLine(LoadFrom);

      sb.Append("SaveAs: ");
      sb.AppendLine(SaveAs);

      sb.Append("UserDraw: ");
      sb.AppendLine(UserDraw.ToString());

      if (InitialRotate != null)
      {
        sb.Append("InitialRotate: ");
        sb.AppendLine(InitialRotate.Value.ToString(CultureInfo.InvariantCulture));
      }

      if (StartX != null)
      {
        sb.Append("StartX: ");
        sb.AppendLine(StartX.Value.ToString(CultureInfo.InvariantCulture));
      }

      if (StartY != null)
      {
        sb.Append("StartY: ");
        sb.AppendLine(StartY.Value.ToString(CultureInfo.InvariantCulture));
      }

      if (StartWidth != null)
      {
        sb.Append("StartWidth: ");
        sb.AppendLine(StartWidth.Value.ToString(CultureInfo.InvariantCulture));
      }

      if (StartHeight != null)
      {
        sb.Append("StartHeight: ");
        sb.AppendLine(StartHeight.Value.ToString(CultureInfo.InvariantCulture));
      }

      if (CollisionWidth != null)
      {
        sb.Append("CollisionWidth: ");
        sb.AppendLine(CollisionWidth.Value.ToString(CultureInfo.InvariantCulture));
      }

      if (CollisionHeight != null)
      {
        sb.Append("CollisionHeight: ");
        sb.AppendLine(CollisionHeight.Value.ToString(CultureInfo.InvariantCulture));
      }



      // The States header is written even when the list is empty; each state then appends its own
      // multi-line block.
      sb.AppendLine("States: ");
      foreach (DrawingState drawingState in States)
      {
        sb.AppendLine(drawingState.ToString());
      }

      return sb.ToString();
    }

  }
}
