/*
 * Shows how many of one PowerUp the player owns, reading GameDataManager.PowerUpsOwned on every
 * Update and rebuilding the text only when the number changes, for example from 2 to 7 after a
 * purchase.
 */
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;


namespace DrawAStickman.Core
{
  public class PowerUpQuantityTextComponent : TextComponent
  {
    public PowerUp PowerUp;

    int _lastQuantity;
    private int _quantity;

    public PowerUpQuantityTextComponent (Game game) : base (game)
    {
      GameDataManager.PowerUpsOwned.TryGetValue (PowerUp, out _quantity);
    }

    public override void SetText ()
    {
      _drawText = _quantity.ToString ();
      SetSize (_drawText);
    }

    public override void Update (GameTime gameTime)
    {
      base.Update (gameTime);

      _lastQuantity = _quantity;
      // If the key is missing, TryGetValue leaves 0, so a power-up the player doesn't own shows 0.
      GameDataManager.PowerUpsOwned.TryGetValue (PowerUp, out _quantity);
      if (_quantity != _lastQuantity)
        SetText ();
    }
  }
}
