/*
 * Global, mutable screen metrics. Load records the device size, sets LowRes and a Scale of 2, 1 or
 * 0.5, and shrinks Width and Height by a stretch ratio. It then derives a camera scale and matrix
 * that map that reduced size back to the device. Reset restores only Width, Height, Scale and
 * FullScreen and keeps the other values from the last Load.
 */
using System;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
	public static class Screen
	{
		public static float StretchRatio = 1;
		public static float Width = 1024;
		public static float Height = 768;
		public static float OriginalWidth;
		public static float OriginalHeight;
		public static float AdjustedCameraScale = 1;
		public static bool IsSlowDevice = false;
		public static float Scale = 1;
		public static bool LowRes;
		public static Matrix AdjustedMatrix;
		public static bool FullScreen;

		public static void Load (float screenWidth, float screenHeight)
		{
			Load (screenWidth, screenHeight, false);
		}

		public static void Load (float screenWidth, float screenHeight, bool fullScreen)
		{
			OriginalWidth = screenWidth;
			OriginalHeight = screenHeight;

			if (OriginalWidth <= 480 || OriginalHeight <= 320) {
				// LowRes is only ever set to true here, so a later Load with a larger screen keeps
				// it true.
				LowRes = true;
			}

			var stretchRatio = 1f;

			// For example, 1920x1080 takes the last branch: 1920 > 1366 gives a ratio of 1366/1920
			// ≈ 0.711, so Width ≈ 1366 and Height ≈ 768.
			if (screenWidth >= 2048 && screenHeight >= 1536) {
				Scale = 2;
			} else if (screenWidth < 960 || screenHeight < 640) {
				// Widths from 480 to 640 keep a ratio of 1; narrower or wider small screens are
				// scaled to 640 wide, so 800x480 gives 0.8 and becomes 640x384.
				if (screenWidth > 640 || screenWidth < 480) {
					stretchRatio = 640f/screenWidth;
				}
				
				Scale = 0.5f;
			} else {
				if (screenWidth > 1366) {
					stretchRatio = 1366f/screenWidth;
				}
				
				Scale = 1;
			}

			Width = screenWidth * stretchRatio;
			Height = screenHeight * stretchRatio;
			FullScreen = fullScreen;

			// Both sides share one ratio, so either quotient is about 1/stretchRatio; in the
			// 1920x1080 example, 1080/768.4 ≈ 1.41.
			if(Math.Abs(OriginalHeight - Height) < Math.Abs(OriginalWidth - Width))
			{
				AdjustedCameraScale = OriginalHeight / Height;
			}
			else
			{
				AdjustedCameraScale = OriginalWidth / Width;
			}

			AdjustedMatrix = Matrix.CreateScale (AdjustedCameraScale, AdjustedCameraScale, 1);
		}

		public static void Reset ()
		{
			Width = 1024;
			Height = 768;
			Scale = 1;
			FullScreen = false;
		}

		public static Vector2 Size {
			get {
				return new Vector2 (Width, Height);
			}
		}

		public static Rectangle Bounds {
			get {
				return new Rectangle (0, 0, (int)Width, (int)Height);
			}
		}

		public static Vector2 Center {
			get {
				return new Vector2(Width / 2, Height / 2);
			}
		}
	}
}
