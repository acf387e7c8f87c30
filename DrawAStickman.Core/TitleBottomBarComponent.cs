/*
 * Switches the title bottom bar to states named by incoming events, for both element-targeted and
 * broadcast messages. When StickmanGame.HideMoreGames is set, a "pushsettings" event selects the
 * "pushsettingsnogames" state instead.
 */
using System.Linq;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
  public class TitleBottomBarComponent : ElementComponent
  {
    public TitleBottomBarComponent (Game game) : base (game)
    {
    }

    protected override void OnLocalStateMessage(GlobalMessage message)
    {
      if (Element != null && message.Element == Element)
      {
        // Only messages aimed at this element count here. If the substitute state is missing,
        // nothing changes; there is no fallback to "pushsettings".
        var state = (StickmanGame.HideMoreGames && message.Event.Name == "pushsettings"
                     ? Element.States.FirstOrDefault(s => s.Name == "pushsettingsnogames")
                     : Element.States.FirstOrDefault(s => s.Name == message.Event.Name));
        if (state != null && state != CurrentState)
          SetState(state);
      }
    }

    protected override void OnStateMessage(GlobalMessage message)
    {
      string eventName = message.Event.Name;
      
      if (Element != null)
      {
        var state = (StickmanGame.HideMoreGames && eventName == "pushsettings"
                     ? Element.States.FirstOrDefault(s => s.Name == "pushsettingsnogames")
                     : Element.States.FirstOrDefault(s => s.Name == eventName));
        
        if (state != null && state != CurrentState)
        {
          SetState(state);
        }
      }
    }
  }
}
