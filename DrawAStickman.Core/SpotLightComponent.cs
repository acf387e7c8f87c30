/*
 * A sprite that, the first time it reaches full opacity, asks the game to create a spotlight at
 * its centre, unless spotlights are finished. Once it fades below alpha 25, it destroys the
 * spotlight on every update. Reset rearms it.
 */
using DrawAStickman.Core;
using Microsoft.Xna.Framework;
using System.Runtime.CompilerServices;
using DrawAStickman.Core.Json;


namespace DrawAStickman.Core
{
	public class SpotLightComponent : SpriteComponent
	{
		bool _spotLightSet;

		public SpotLightComponent (Game game)
			: base(game)
		{

		}

		public override void Update (GameTime gameTime)
		{
			base.Update (gameTime);

			if (!_spotLightSet && Alpha == 255)
			{
				_spotLightSet = true;

				if (!this.GameDataManager.SpotlightsFinished)
				{                 
					var center = new Vector2(this.Bounds.Center.X, this.Bounds.Center.Y);                
					if (!Element.UIElement)
					{
						// For non-UI elements, the centre goes through the camera to the screen,
						// then back out of the adjusted screen transform.
						center = Camera.PointToScreen(center);

						center = Vector2.Transform(center, Matrix.Invert(Screen.AdjustedMatrix)); 

					}

					(Game as StickmanGame).CreateSpotLight(center, 96f * Screen.Scale);                       
				}
			}
			else if (_spotLightSet && Alpha < 25)
			{
				(Game as StickmanGame).DestroySpotLight(true);
			}
		}

		public override void Reset ()
		{
			_spotLightSet = false;
			base.Reset ();
		}
	}
}
