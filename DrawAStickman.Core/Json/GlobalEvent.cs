/*
 * Names a global event with a type and a flag for letting clicks pass through.
 */
using System.Text;

namespace DrawAStickman.Core.Json
{
  public class GlobalEvent
  {
    public short Index;
    public string Name;
    public string Type;

    public bool AllowClickThrough;

    /// <summary>
    /// Index is not copied, so the clone's Index is 0.
    /// </summary>
    public GlobalEvent Clone()
    {
      var evt = new GlobalEvent
        {
          Name = Name,
          Type = Type,          
          AllowClickThrough = AllowClickThrough
        };
      return evt;
    }

    /// <summary>
    /// Index is also left out of the dump.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.AppendLine("[GlobalEvent]");
      sb.Append("Name: ");
      sb.AppendLine(Name);
      sb.Append("Type: ");
      sb.AppendLine(Type);
      sb.Append("AllowClickThrough: ");
      sb.AppendLine(AllowClickThrough.ToString());
      return sb.ToString();
    }

  }
}
