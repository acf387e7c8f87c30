/*
 * Store title bar whose "<storeheader>" text sprite displays the Header string. SetText can be
 * called before or after the sprites exist: the value is always stored in Header, applied when the
 * sprites are created, and pushed to the live text component once that component has been
 * captured.
 */
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;
using System;

namespace DrawAStickman.Core
{
  public class StoreHeaderComponent : ElementComponent
  {
    public string Header;
    TextComponent _headerText;
    
    public StoreHeaderComponent (Game game) : base (game)
    {
      
    }
    
    public override void CreateSprites(Sprite sprite)
    {
      sprite.MaxFrame = _stateComponent.State.MaxFrame;
      switch (sprite.Type)
      {
        case "text":
          SpriteComponent textComponent = new TextComponent(Game)
          {
            Element = Element,
            Sprite = sprite
          };
          _stateComponent.Sprites.Add (textComponent);
          textComponent.Initialize ();
          // Only the placeholder sprite is kept; other text sprites are added but not tracked.
          if (sprite.Text == "<storeheader>") {
            _headerText = (textComponent as TextComponent);
            _headerText.SetText(Header);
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
    
    public void SetText(string text)
    {
      Header = text;
      if (_headerText != null) {
        _headerText.SetText(text);
      }
    }
  }
}
