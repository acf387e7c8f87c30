using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core
{
	/// <summary>
	/// Shows a screen while the game resumes
	/// </summary>
	public class ResumeManager : IResumeManager
	{
		/// <summary>
		/// The game
		/// </summary>
		private readonly Game _game;
		
		/// <summary>
		/// The sprite batch
		/// </summary>
		private SpriteBatch _spriteBatch;

		/// <summary>
		/// The background
		/// </summary>
		private Texture2D _background;

		/// <summary>
		/// The icon
		/// </summary>
		private Texture2D _icon;

		/// <summary>
		/// The destination rect
		/// </summary>
		private Rectangle _destinationRect;

		/// <summary>
		/// The source rect
		/// </summary>
		private Rectangle _sourceRect;

		/// <summary>
		/// The icon position
		/// </summary>
		private Vector2 _iconPosition;

		/// <summary>
		/// The content
		/// </summary>
		private ContentManager _content;

		/// <summary>
		/// Gets or sets a value indicating whether this instance is loaded.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is loaded; otherwise, <c>false</c>.
		/// </value>
		public bool IsLoaded;

		/// <summary>
		/// Initializes a new instance of the <see cref="ResumeManager"/> class.
		/// </summary>
		/// <param name="game">The game.</param>
		public ResumeManager(Game game)
		{
			_game = game;
		}

		/// <summary>
		/// Load the content
		/// </summary>
		public void LoadContent()
		{
			string backgroundPath = "papertexture";
			string iconPath = "title_china_person";

			// Above half scale the double-resolution textures are used, so a scale of 0.75 loads
			// papertexture_2x.
			if (Screen.Scale > 0.5)
			{
				backgroundPath += "_2x";
				iconPath += "_2x";
			}

			// A separate ContentManager lets Unload dispose these textures without affecting the
			// game's own content.
			_content = new ContentManager(_game.Services);
			// SpriteBatch must already be registered as a game service, or Draw has nothing to
			// draw with.
			_spriteBatch = _game.Services.GetService<SpriteBatch>();

			_background = _content.Load<Texture2D>(backgroundPath);
			_icon = _content.Load<Texture2D>(iconPath);

			_destinationRect = new Rectangle(0, 0, (int)Screen.Width, (int)Screen.Height);
			_sourceRect = _destinationRect;
			// The source keeps the screen width but the texture's own height, so the paper repeats
			// across and stretches down. A 1280x720 screen with a 512-wide texture repeats it 2.5
			// times.
			_sourceRect.Height = _background.Height;

			// Integer division centres the icon, rounding down: a width of 800 and an icon of 201
			// give x 299.
			_iconPosition = new Vector2((_destinationRect.Width - _icon.Width) / 2, (_destinationRect.Height - _icon.Height) / 2);

			// Set last, so it is true only after both textures loaded without throwing.
			IsLoaded = true;
		}

		/// <summary>
		/// Draw the content
		/// </summary>
		public void Draw()
		{
			// LinearWrap is what makes the source rect, wider than the texture, repeat the
			// background.
			_spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied, SamplerState.LinearWrap, null, null, null, Screen.AdjustedMatrix);
			_spriteBatch.Draw(_background, _destinationRect, _sourceRect, Color.White);
			_spriteBatch.Draw(_icon, _iconPosition, Color.White);
			_spriteBatch.End();
		}

		/// <summary>
		/// Unload the content
		/// </summary>
		public void Unload()
		{
			// The null checks let Unload run twice, or before LoadContent, without throwing.
			if (_icon != null)
			{
				_icon.Dispose();
				_icon = null;
			}

			if (_background != null)
			{
				_background.Dispose();
				_background = null;
			}

			if (_content != null)
			{
				_content.Dispose();
				_content = null;
			}

			IsLoaded = false;
		}
	}
}
