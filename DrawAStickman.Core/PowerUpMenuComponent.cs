/*
 * Reacts to "powerupmenu" messages by moving the buy screen's element between its loaded and
 * closed states, and applies states named by broadcast events when the element defines them. When
 * a state is applied to an element of type "powerupscreen", its depth is forced to float.MaxValue.
 * The subscription is made in the constructor and removed in Dispose.
 */
using System;
using System.Linq;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
  public class PowerUpMenuComponent : ElementComponent
  {
    public const string PowerUpMenu = "powerupmenu";
    public const string PowerUpScreen = "powerupscreen";

    private readonly PurchaseService _purchaseService;

    public PowerUpMenuComponent(Game game)
      : base(game)
    {
      Messenger.Subscribe <GlobalMessage> (
        PowerUpMenu,
        OnPowerUpMenuMessage
      );
      _purchaseService = game.Services.GetService <PurchaseService>();
    }

    protected override void LoadContent()
    {
      base.LoadContent();
      
      // A state requested before the element was loaded is applied here, unless it is already the
      // current one.
      if (_newState != null && Element != null 
        && CurrentState != _newState)
      {
        ApplyNewState();
      }
    }

    protected override void ApplyNewState()
    {
      base.ApplyNewState();
      
      if (Element != null && Element.Type == PowerUpScreen)
      {
        DepthPoint = float.MaxValue;
      }
    }

    void OnPowerUpMenuMessage(GlobalMessage message)
    {
      switch (message.Event.Name)
      {
        case "showbuyscreen":
          SetState("buyscreenloaded");
          break;

        // A completed purchase, a failed power-up and an explicit close all end in the same
        // "closebuyscreen" state; any other event name is ignored.
        case "purchasesucceed":
          SetState("closebuyscreen");
          break;

        case "powerupfail":
          SetState("closebuyscreen");
          break;

        case "closebuyscreen":
          SetState("closebuyscreen");
          break;
      }
    }

    protected override void OnStateMessage(GlobalMessage message)
    {
      string eventName = message.Event.Name;
      if (Element != null)
      {
        // Unknown event names find no state and are ignored, and the current state is not
        // re-entered.
        ElementState state = Element.States.FirstOrDefault(s => s.Name == eventName);
        if (state != null && state != CurrentState)
        {
          SetState(state);
        }
      }
    }

    protected override void Dispose (bool disposing)
    {
      base.Dispose (disposing);

      Messenger.Unsubscribe <GlobalMessage> (PowerUpMenu, OnPowerUpMenuMessage);
    }
  }
}
