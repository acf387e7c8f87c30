/*
 * Defines the game's fixed palette as shared static colors and maps a level name to its theme
 * color. Callers either read the fields directly or go through GetLevelColor, which falls back to
 * a color the caller supplies.
 */
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
	public static class Colors
	{
		/// <summary>
		/// Every color here uses alpha 255, where premultiplied and non-premultiplied values
		/// coincide, so the RGB values are stored exactly as written.
		/// </summary>
		public static Color DamageRed = Color.FromNonPremultiplied (210, 0, 0, 255);
		//Theme colors
		public static Color StickmanGray = Color.FromNonPremultiplied(139, 123, 109, 255);
		public static Color StickmanOrange = Color.FromNonPremultiplied(245, 150, 71, 255);
		
		/// <summary>
		/// These are mutable statics, not readonly, so a reassignment anywhere changes what every
		/// later reader, and GetLevelColor, returns.
		/// </summary>
		public static Color Orange = Color.FromNonPremultiplied(230, 150, 79, 255);
		public static Color DarkBlue = Color.FromNonPremultiplied(109, 133, 160, 255);
		public static Color RedBrown = Color.FromNonPremultiplied (177, 135, 111, 255);
		
		public static Color DarkRed = Color.FromNonPremultiplied (167, 91, 90, 255);
		public static Color LightRed = Color.FromNonPremultiplied (218, 126, 123, 255);
		
		public static Color Blue = Color.FromNonPremultiplied (98, 168, 190, 255);
		public static Color BlueGray = Color.FromNonPremultiplied (158, 185, 185, 255);
		
		public static Color DarkGreen = Color.FromNonPremultiplied (117, 145, 77, 255);
		public static Color Green = Color.FromNonPremultiplied (156, 195, 103, 255);
		public static Color LightGreen = Color.FromNonPremultiplied (206, 235, 149, 255);
		
		public static Color Yellow = Color.FromNonPremultiplied (218, 218, 123, 255);
		
		public static Color Brown = Color.FromNonPremultiplied (163, 138, 89, 255);
		
		public static Color Peach = Color.FromNonPremultiplied (228, 184, 145, 255);
		public static Color LightPeach = Color.FromNonPremultiplied (236, 216, 193, 255);
		
		public static Color White = Color.FromNonPremultiplied (243, 242, 227, 255);
		
		public static Color LightGray = Color.FromNonPremultiplied (193, 190, 187, 255);
		
		public static Color Purple = Color.FromNonPremultiplied (159, 134, 170, 255);
		
		public static Color Pink = Color.FromNonPremultiplied (232, 186, 219, 255);
		
		public static Color DarkGray = Color.FromNonPremultiplied (79, 76, 73, 255);
		
		public static Color LisaFrankPink = Color.FromNonPremultiplied (247, 0, 123, 255);
		public static Color LisaFrankOrange = Color.FromNonPremultiplied (255, 148, 8, 255);
		public static Color LisaFrankYellow = Color.FromNonPremultiplied (255, 255, 49, 255);
		public static Color LisaFrankGreen = Color.FromNonPremultiplied (156, 214, 16, 255);
		public static Color LisaFrankBlue = Color.FromNonPremultiplied (24, 115, 239, 255);
		public static Color LisaFrankPurple = Color.FromNonPremultiplied (83, 0, 123, 255);
		
		/// <summary>
		/// Matches the exact, case-sensitive level name. For example, "lavalevel" returns Green
		/// (156, 195, 103), while "LavaLevel", an unknown name or null reaches the default branch
		/// and returns defaultColor unchanged.
		/// </summary>
		public static Color GetLevelColor(string levelName, Color defaultColor)
		{
			switch (levelName) 
			{
				// The four startingcolor names map, in order, to the theme colors StickmanGray,
				// Orange, DarkBlue and RedBrown.
				case "startingcolor1":
					return StickmanGray;
				case "startingcolor2":
					return Orange;
				case "startingcolor3":
					return DarkBlue;
				case "startingcolor4":
					return RedBrown;
				case "firelevel":
					return DarkRed;
				case "bridgelevel":
					return LightRed;
				case "cloudlevel":
					return Blue;
				case "bucketlevel":
					return BlueGray;
				case "winduplevel":
					return DarkGreen;
				case "lavalevel":
					return Green;
				case "trolllevel":
					return Yellow;
				case "beeslevel":
					return Brown;
				case "cannonlevel":
					return Peach;
				case "spookylevel":
					return LightPeach;
				case "docklevel":
					return White;
				case "dragonlevel":
					return LightGray;
				case "bosslevel":
					return Purple;
				case "puzzlelevel":
					return Pink;
				case "winter_level1":
					return DarkGray;
				// Several palette entries, such as DamageRed, StickmanOrange and the LisaFrank
				// set, have no case in this switch and are reached by reading the fields directly.
				default:
					return defaultColor;
			}
		}
	}
}
