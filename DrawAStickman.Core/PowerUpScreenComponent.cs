/*
 * Vertical carousel of power-up rows, one for each PowerUpPackage except None, driven by "powerup"
 * and "purchase" messages. It can show every row or only the armor rows, remembers which of the
 * two was shown last so "showlast" can restore it, and hides on purchase-screen events. The shared
 * PowerUpStoreVisible flag is set on show and cleared only when the hide finishes, and the
 * analytics event fires only when the store was not already visible.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
  public class PowerUpScreenComponent : CarouselGroup
  {
    
    public PowerUpScreenComponent(Game game) : base(game)
    {
      _messenger.Subscribe <GlobalMessage> ("powerup", OnPowerUpMessage);
      _messenger.Subscribe <GlobalMessage> ("purchase", OnPurchaseMessage);
    }
    
    /// <summary>
    /// This is null until a "showarmor" or "showpowerups" event arrives; until then "showlast" does
    /// nothing.
    /// </summary>
    string lastShowEvent;
    

    protected override void SetupCarouselItems ()
    {
      int index = 0;
      // Rows follow the enum's numeric order, and each is named by its lowercased package, for
      // example "armor5".
      foreach (PowerUpPackage pack in Enum.GetValues (typeof(PowerUpPackage)))
      {
        if (pack == PowerUpPackage.None)
          continue;

        Element element = _loader.LoadElement ("powerup_item");
        element.Name = pack.ToString ().ToLower ();
        element.X = element.StartX = Utility.CenterByX (-element.Width.GetValueOrDefault () / 2f);
        // Rows stack with a gap of 10 scaled pixels: with Height 100 and Scale 1 they sit at Y 0,
        // 110 and 220.
        element.Y = element.StartY = index * (element.Height + 10 * Screen.Scale);
        element.ScaleX = element.ScaleY = 1f;
        element.UIElement = true;
        PowerUpOptionComponent iapOption = new PowerUpOptionComponent (Game)
        {
          Element = element, 
          PowerUpPackage = pack
        };
        iapOption.Initialize ();
        
        _carouselItems.Add (iapOption);
        index += 1;
      }
    }
    
    public void OnPowerUpMessage (GlobalMessage message)
    {
      switch (message.Event.Name) {
        case "showlast":
          switch (lastShowEvent) {
            case "showarmor":
              ShowArmor ();
              break;
            case "showpowerups":
              Show ();
              break;
          }
          break;
        case "showarmor":
          ShowArmor ();
          lastShowEvent = message.Event.Name;
          break;
        case "showpowerups":
          Show ();
          lastShowEvent = message.Event.Name;
          break;
        case "hidepowerups":
          Hide ();
          break;
      }
    }
    
    public void OnPurchaseMessage(GlobalMessage message) {
      switch (message.Event.Name) {
        case "showfrompowerup":
        case "shownodiamonds":
        case "showpurchases":
          Hide ();
          break;    
      }
    }

    public override void Show ()
    {
      base.Show ();
      if (!_gameDataManager.PowerUpStoreVisible)
        PublishGlobalEvent ("analytics", "powerupstoreshown");
      _gameDataManager.PowerUpStoreVisible = true;      
      foreach (ElementComponent item in _carouselItems)
      {
        item.SetState ("show");
      }
    }

    public void ShowArmor ()
    {
      // The header and back button are shown directly instead of through base.Show, and no
      // analytics event is published.
      _header.SetState ("show");
      _backButton.SetState ("show");
      _gameDataManager.PowerUpStoreVisible = true;
      // The cast holds because SetupCarouselItems adds only PowerUpOptionComponent rows; non-armor
      // rows are disabled rather than removed.
      foreach (PowerUpOptionComponent item in _carouselItems)
      {
        if (item.PowerUpPackage == PowerUpPackage.Armor ||
            item.PowerUpPackage == PowerUpPackage.Armor5) {
          item.Enabled = true;
          item.SetState ("show");
        } else {
          item.Enabled = false;
        }
      }
      PositionElements ();
    }

    public override void Hide ()
    {
      if (_gameDataManager.PowerUpStoreVisible) {
        base.Hide ();
        foreach (ElementComponent item in _carouselItems) {
          // Rows that ShowArmor disabled are skipped and get no "hide" state.
          if (item.Enabled)
            item.SetState ("hide");
        }
      }
    }

    protected override void HideFinished()
    {
      base.HideFinished();
      _gameDataManager.PowerUpStoreVisible = false;
    }

    protected override void Dispose (bool disposing)
    {
      _messenger.Unsubscribe <GlobalMessage> ("powerup", OnPowerUpMessage);
      base.Dispose (disposing);
    }
  }
}
