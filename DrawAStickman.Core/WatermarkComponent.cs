/*
 * Draws the logo texture in one of two rectangles chosen by Activate: the bottom-right corner
 * inset by a scaled margin, or a vertically centred intro spot. Both rectangles are computed in
 * LoadContent from Screen size and Scale.
 */
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core
{
  public class WatermarkComponent : BaseDrawableGameComponent
  {
    Rectangle drawDestination;
    Rectangle introDestination;
    bool _useIntroLocation;
    private Image _logo;

    public WatermarkComponent (Game game)
      : base (game)
    {
    }

    protected override void LoadContent()
    {
      _logo = Content.LoadTexture("logo");
      
      base.LoadContent();

      float margin = 20 * Screen.Scale;
      // The logo is scaled by Screen.Scale and then by a further 1.2. With a 100x50 frame, Scale 1
      // and a 1024x768 screen, it becomes 120x60 at (884, 688) after the 20 margin.
      float logoWidth = _logo.SpriteTile.Frame.Width * Screen.Scale * 1.2f;
      float logoHeight = _logo.SpriteTile.Frame.Height * Screen.Scale * 1.2f;

      drawDestination = new Rectangle
      {
        X = (int)(Screen.Width - logoWidth - margin),
        Y = (int)(Screen.Height - logoHeight - margin),
        Width = (int) logoWidth,
        Height = (int) logoHeight
      };
      
      // With Screen.Width 1136 and Scale 1, introX is (1136 - 1024) / 2 + 40 = 96.
      int introX = (int)(((Screen.Width - 1024f * Screen.Scale) / 2) + margin*2);
      introDestination = new Rectangle
      {
        X = introX,
        Y = (int)((Screen.Height - logoHeight) / 2),
        Width = (int) logoWidth,
        Height = (int) logoHeight
      };
    }

    public override void Draw (GameTime gameTime)
    {
      if (_useIntroLocation)
      {
        SpriteBatch.Draw(_logo.Texture, introDestination, _logo.SpriteTile.Frame, Color.White);
      }
      else
      {
        SpriteBatch.Draw(_logo.Texture, drawDestination, _logo.SpriteTile.Frame, Color.White);
      }

      base.Draw (gameTime);
    }

    public void Activate(ShareOptions shareOption)
    {
      Active = true;
      // The intro spot is used for the Buttons share option, or while a stickman exists that is
      // not yet Completed.
      if (shareOption == ShareOptions.Buttons ||
          (GameDataManager.Stickman != null && (!GameDataManager.Stickman.Completed)))
      {
        _useIntroLocation = true;
      }
      else
      {
        _useIntroLocation = false;
      }
    }
  }
}
