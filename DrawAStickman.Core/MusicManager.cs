/*
 * Holds at most one Song and drives MediaPlayer from flags. SetMusic swaps the loaded song, and
 * Update starts or stops playback each frame based on Stopped, NoMusic and the saved mute setting.
 * Play and Stop only change flags or stop immediately; a new start happens on the next Update.
 * When Disabled is set, every public method does nothing.
 */
namespace DrawAStickman.Core
{
	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Media;

    public class MusicManager : GameComponent
    {
        private Song _music;
        public bool Playing;
		public bool NoMusic;
		public bool Stopped;
		public bool Disabled;

        private readonly ContentLoader _contentLoader;
		private readonly GameDataManager _gameDataManager;

        public MusicManager(Game game) : base(game)
        {
			_contentLoader = game.Services.GetService<ContentLoader>();
			_gameDataManager = game.Services.GetService<GameDataManager>();
		}

        /// <summary>
        /// An empty or null name stops playback and sets NoMusic. Otherwise the song is only
        /// reloaded when the name differs both as given and with the "Music\\" prefix, so "theme"
        /// matches a loaded "Music\\theme" and does not reload.
        /// </summary>
        public void SetMusic(string musicName)
        {
	        if (Disabled)
	        {
		        return;
	        }

			if (!string.IsNullOrEmpty(musicName))
            {
                if (_music == null)
                {
                    // Clearing Playing makes the next Update start the new song.
                    Playing = false;
                    MediaPlayer.Stop();
                    _music = _contentLoader.LoadMusic(musicName);
                }
                else if (_music.Name != musicName && _music.Name != "Music\\" + musicName)
                {
                    Playing = false;
					MediaPlayer.Stop();
                    _contentLoader.UnloadMusic(_music.Name);
                    _music = _contentLoader.LoadMusic(musicName);
                }

                NoMusic = false;
            }
            else
            {
                Playing = false;
	            MediaPlayer.Stop();
                MediaPlayer.IsRepeating = false;
                NoMusic = true;
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            if (Disabled)
            {
	            return;
            }

			// Playback starts only with a loaded song, not stopped, not muted in the game data and
			// NoMusic off. Otherwise a playing song is stopped.
			if (!Stopped && _music != null && !_gameDataManager.GameData.MusicMuted && !NoMusic)
            {
                if (!Playing)
                {
                    MediaPlayer.Volume = 0.35f;
                    MediaPlayer.Play(_music);
                    MediaPlayer.IsRepeating = true;
                    Playing = true;
                }
            }
            else
            {
                if (Playing)
                {
                    MediaPlayer.IsRepeating = false;
                    MediaPlayer.Stop();
                    Playing = false;
                }
            }
        }

        /// <summary>
        /// Only clears Stopped; the song itself starts on the next Update.
        /// </summary>
        public void Play()
        {
			if (Disabled)
			{
				return;
			}

	        Stopped = false;
        }
        
        public void Stop()
        {
			if (Disabled)
			{
				return;
			}

	        MediaPlayer.Stop();
	        Playing = false;
	        Stopped = true;
        }

        /// <summary>
        /// Stops playback, clears every flag and unloads the song, so a later SetMusic has to load
        /// it again. Dispose calls this as well.
        /// </summary>
        public void End()
        {
			if (Disabled)
			{
				return;
			}

            Playing = false;
			Stopped = false;
			NoMusic = false;
			MediaPlayer.Stop();
            MediaPlayer.IsRepeating = false;

	        if (_music != null)
	        {
		        _contentLoader.UnloadMusic(_music.Name);
				_music = null;
	        }
        }

        protected override void Dispose(bool disposing)
        {
    		End();
            base.Dispose(disposing);
        }
    }
}
