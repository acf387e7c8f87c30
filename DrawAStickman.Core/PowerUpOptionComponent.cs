/*
 * One row of the power-up store, bound to a single PowerUpPackage. Its sprites are built from the
 * element's template: text placeholders are replaced by a live owned count or by the package
 * price, and the discount label is kept only on five-packs. When this row's own "buythis" event
 * arrives, it asks GameDataManager to buy the package, hides the power-up list, and then opens
 * either the confirmation screen or the purchase screen, depending on the result.
 */
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;
using System.Linq;

namespace DrawAStickman.Core
{
  public class PowerUpOptionComponent : ElementComponent
  {
    public const string PowerUpOption = "powerupoption";
    public const string PowerUpMenu = "powerupmenu";
    public PowerUpPackage PowerUpPackage;
    
    public PowerUpOptionComponent (Game game) : base (game)
    {
      // Every row subscribes to the same "powerup" channel, which is why OnPowerUpMessage filters
      // on its own element.
      Messenger.Subscribe <GlobalMessage>("powerup", OnPowerUpMessage);
    }
    
    protected override void LoadContent()
    {
      base.LoadContent();
      
      // Each row starts in "show"; a pending state that differs from the current one is then
      // applied on top.
      SetState("show");
      
      if (_newState != null && Element != null
        && CurrentState != _newState)
      {
        ApplyNewState();
      }
    }

    void OnPowerUpMessage(GlobalMessage message)
    {
      if (message.Element == Element)
      {
        switch (message.Event.Name)
        {
          case "buythis":
            bool purchase = GameDataManager.PurchasePowerUp (PowerUpPackage);
            // A false result opens the purchase screen through "showfrompowerup", and
            // PowerUpScreenComponent also hides itself on that event.
            if (!purchase) {
              PublishGlobalEvent ("powerup", "hidepowerups");
              PublishGlobalEvent ("purchase", "showfrompowerup");
            } else {
              PublishGlobalEvent ("powerup", "hidepowerups");
              PublishGlobalEvent ("powerup", "showconfirm");
            }
  
            break;
        }
      }
    }
    
    protected override void OnStateMessage(GlobalMessage message)
    {
      string eventName = message.Event.Name;

      if (Element != null)
      {
        ElementState state =
          Element.States.FirstOrDefault (s => s.Name == eventName);

        if (state != null && state != CurrentState)
        {
          SetState(state);
        }
      }
    }

    public override void CreateSprites(Sprite sprite)
    {
      sprite.MaxFrame = _stateComponent.State.MaxFrame;
      // Single packs and five-packs count toward the same PowerUp: Revive5 counts as Revive,
      // Armor5 counts as Armor, and any other package maps to None.
      PowerUp powerup = PowerUp.None;
      if (PowerUpPackage == PowerUpPackage.Revive || PowerUpPackage == PowerUpPackage.Revive5)
        powerup = PowerUp.Revive;
      else if (PowerUpPackage == PowerUpPackage.Armor || PowerUpPackage == PowerUpPackage.Armor5)
        powerup = PowerUp.Armor;
      switch (sprite.Type)
      {
        case "text":
          // For single packs the discount sprite gets no component, so it is never drawn;
          // five-packs show it in LightRed.
          if (sprite.Text == "discount_text-1.1") {
            if (PowerUpPackage == PowerUpPackage.Armor5 || PowerUpPackage == PowerUpPackage.Revive5) {
              sprite.TextColor = Colors.LightRed;
              SpriteComponent textComponent = new TextComponent(Game)
              {
                Element = Element,
                Sprite = sprite
              };
              _stateComponent.Sprites.Add (textComponent);
              textComponent.Initialize ();
            }
          } else if (sprite.Text == "<quantity>") {
            SpriteComponent textComponent = new PowerUpQuantityTextComponent (Game) 
            {
              Element = Element, 
              Sprite = sprite,
              PowerUp = powerup
            };
            _stateComponent.Sprites.Add (textComponent);
            textComponent.Initialize ();          
          } else {
            
            SpriteComponent textComponent = new TextComponent(Game)
            {
              Element = Element,
              Sprite = sprite
            };
            _stateComponent.Sprites.Add (textComponent);
            textComponent.Initialize ();
            // The price text is set after Initialize, from GameDataManager.GetPowerUpPrice for
            // this row's package.
            if (sprite.Text == "<powerupprice>")
              ((textComponent as TextComponent)).SetText(GameDataManager.GetPowerUpPrice(PowerUpPackage).ToString());
          }
          break;

        default:
          SpriteComponent spriteComponent = new SpriteComponent(Game)
          {
            Element = Element,
            Sprite = sprite
          };
          _stateComponent.Sprites.Add (spriteComponent);
          spriteComponent.Initialize ();
          break;
      }
    }

    protected override void Dispose (bool disposing)
    {
      base.Dispose (disposing);
      // After this, the disposed row no longer receives buy events.
      Messenger.Unsubscribe <GlobalMessage>("powerup", OnPowerUpMessage);
    }
  }
}
