/*
 * A drawn cloud that, once completed, loads a snowstorm element and tiles it along the cloud's
 * bottom edge. While snowing, it fires water events over the area below the cloud. Snow is enabled
 * only if the cloud is wide enough relative to one snowstorm tile. Splitting the drawing turns
 * each extra node group into its own completed snow cloud.
 */
using System;
using DrawAStickman.Core;
using Microsoft.Xna.Framework;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework.Audio;
using System.Linq;

namespace DrawAStickman.Core
{
	public class SnowCloudDrawingComponent : DrawingComponent
	{
		private readonly ILoader _loader;
		private ElementComponent _snow;

		private bool _canSnow;

		public Rectangle SnowBounds
		{
			get
			{
				// The snow area starts at the cloud's bottom edge and spans CommonBounds.Width. It
				// reaches 200 scaled pixels down.
				return new Rectangle((int)X, (int)(Y +  Height), CommonBounds.Width,  (int)(200f * Screen.Scale));
			}
		}

		public SnowCloudDrawingComponent (Game game) : 
			base(game)
		{
			_loader = game.Services.GetService<ILoader>();
		}

		protected override void LoadContent ()
		{
			base.LoadContent ();
		}

		protected override void OnComplete ()
		{
			base.OnComplete ();

			_snow = new ElementComponent (Game) 
				{
					Moves = false,
					Element = _loader.LoadElement("snowstorm")
				};

			_snow.Element.ScaleX = 1f;
			_snow.Element.ScaleY = 1f;

			_snow.Initialize ();

			DefaultColor = Color.White;
			SetState ("snowing");

			// Example: a 100-wide snow tile needs a cloud at least 60 wide; narrower clouds never
			// snow.
			if (Width >= _snow.Width * 0.6f)
			{
				_canSnow = true;
			}

			PlaySound(TypeSnowCloud);
		}

		public override void Update (GameTime gameTime)
		{
			base.Update (gameTime);

			if (_snow != null && _canSnow)
			{
				if (Completed)
				{
					_canSnow = true;
					_snow.Update (gameTime);
				}
			}
		}

		public override void UpdateEvents (GameTime gameTime)
		{
			base.UpdateEvents (gameTime);

			if (_canSnow)
			{
				// Other components see the snow as water through this event, aimed at SnowBounds
				// on every update.
				_eventHelper.Fire (this, new Event()
					{
						Type = TypeWater
					}, SnowBounds);
			}
		}

		public override void Draw (GameTime gameTime)
		{
			base.Draw (gameTime);

			if (_canSnow)
			{
				_snow.X = X;
				_snow.Y = Y + Height;

				// Guards the division below.
				if (_snow.Width == 0f)
				{
					return;
				}

				// The ratio is fractional, so the loop draws whole tiles up to and past the
				// cloud's end. Width 250 over tile 100 gives 2.5, so i is 0, 1 and 2, and three
				// tiles are drawn.
				var maxItterations = Width / _snow.Width;

				for (int i = 0; i < maxItterations; i++)
				{
					_snow.X = X + i * _snow.Width;
					_snow.CalculateRenderGeometry ();
					_snow.Draw (gameTime);
				}
			}
		}

		public override void SplitDrawing()
		{
			var spreadNodes = DrawingUtility.SplitNodes (this.Nodes, (int)(4f * Screen.Scale));

			// This drawing keeps the first node group. Empty further groups are dropped.
			Nodes = spreadNodes [0];
			WasSplit = true;

			for (int i = 1; i < spreadNodes.Count; i++)
			{
				var newDrawing = new SnowCloudDrawingComponent (Game);
				newDrawing.Drawing = Drawing;
				newDrawing.Nodes = spreadNodes [i];

				if (newDrawing.Nodes.Count > 0)
				{
					newDrawing.SetState (newDrawing.Drawing.States.FirstOrDefault (s => s.Name == Default));
					newDrawing.WasSplit = true;
					newDrawing.Complete ();

					// Each new cloud is published as addnewdrawing on the drawing channel, so
					// whatever listens there can take it up.
					Messenger.Publish ("drawing", new GlobalMessage(newDrawing, new GlobalEvent { Name = "addnewdrawing", Type = "drawing" }));
				}
			}
		}

		protected override void Dispose (bool disposing)
		{
			// The snow element is disposed and cleared before the base dispose.
			if(_snow != null)
			{
				_snow.Dispose();
				_snow = null;
			}

			base.Dispose (disposing);
		}
	}
}
