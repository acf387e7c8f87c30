/*
 * String constants naming levels and screens. Most values are the lowercase name with no
 * separator, but RedrawLevel, PuzzleBossLevel and WinterLevel contain underscores, so the exact
 * constant must be used rather than a derived string. LevelsWithPurchasableHints is a static list
 * of eleven of these levels.
 */
using Android.Content;
using System.Collections.Generic;


namespace DrawAStickman.Core
{
	public class LevelNames {
		public const string StartLevel = "startlevel";
		public const string LevelSelect = "levelselect";
		public const string IntroLevel = "introlevel";
		public const string TitleScreen = "titlescreen";

		public const string RedrawLevel = "redraw_level";
		public const string FireLevel = "firelevel";
		public const string BridgeLevel = "bridgelevel";
		public const string BucketLevel = "bucketlevel";
		public const string LavaLevel = "lavalevel";
		public const string WindupLevel = "winduplevel";
		public const string TrollLevel = "trolllevel";
		public const string CannonLevel = "cannonlevel";
		public const string DragonLevel = "dragonlevel";
		public const string CloudLevel = "cloudlevel";
		public const string BossLevel = "bosslevel";
		public const string DockLevel = "docklevel";
		public const string BeesLevel = "beeslevel";
		public const string SpookyLevel = "spookylevel";
		public const string PuzzleLevel = "puzzlelevel";
		public const string PuzzleBossLevel = "puzzle_boss";
		public const string TrophyLevel = "trophylevel";
		public const string PagesScreen = "pagesscreen";
		public const string EndgameLevel = "endgamelevel";
		public const string CreditsLevel = "creditslevel";
		public const string WinterLevel = "winter_level1";

		/// <summary>
		/// Only the reference is readonly; the list's contents can still be changed at runtime. Its
		/// items are plain strings, so a check such as Contains("lavalevel") would be true.
		/// </summary>
		public static readonly List<string> LevelsWithPurchasableHints = new List<string> {
			LevelNames.BucketLevel,
			LevelNames.LavaLevel,
			LevelNames.WindupLevel,
			LevelNames.TrollLevel,
			LevelNames.CannonLevel,
			LevelNames.DragonLevel,
			LevelNames.BossLevel,
			LevelNames.DockLevel,
			LevelNames.BeesLevel,
			LevelNames.SpookyLevel,
			LevelNames.PuzzleLevel
		};
	}
}
