/*
 * Small helpers for typed access to the game service container, point-in-rectangle tests, sprite
 * flip flags, and parsing colors and numbers from strings.
 */
using System;
using System.Globalization;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core
{
	public static class Extensions
	{
		public static void AddService<T>(this GameServiceContainer services, T service) where T : class
		{
			services.AddService(typeof(T), service);
		}

		public static T GetService<T>(this GameServiceContainer services) where T : class
		{
			return services.GetService(typeof (T)) as T;
		}

		public static bool Contains(this Rectangle rectangle, Vector2 vector2)
		{
			// The casts truncate toward zero, so the vector (3.9, 2.1) is tested as the point (3,
			// 2).
			if (rectangle.Contains(new Point { X = (int)vector2.X, Y = (int)vector2.Y }))
			{
				return true;
			}
			return false;
		}

		public static SpriteEffects GetSpriteEffect(this Sprite obj)
		{
			var effect = SpriteEffects.None;
			if (obj.FlipHorizontal)
			{
				effect |= SpriteEffects.FlipHorizontally;
			}
			if (obj.FlipVertical)
			{
				effect |= SpriteEffects.FlipVertically;
			}
			return effect;
		}

		public static Color? ToColor(this string colorCode)
		{
			if (colorCode.StartsWith("#", StringComparison.Ordinal)) colorCode = colorCode.Substring(1);

			// Parse throws on text that is not hex, so null comes back only for valid hex of a
			// length other than 6 or 8. For example, "#80FF0000" gives A 128, R 255, G 0, B 0,
			// while "00FF00" keeps A 255 from Color.White and yields green.
			var value = UInt32.Parse(colorCode, NumberStyles.HexNumber, CultureInfo.InvariantCulture);

			var color = Color.White;
			if (colorCode.Length == 8)
			{
				try
				{
					color.A = (byte) (value >> 24);
					color.R = (byte) (value >> 16);
					color.G = (byte) (value >> 8);
					color.B = (byte) value;
					return color;
				}
				catch { }
			}
			if (colorCode.Length == 6)
			{
				try
				{
					color.R = (byte) (value >> 16);
					color.G = (byte) (value >> 8);
					color.B = (byte) value;
					return color;
				}
				catch { }
			}
			return null;
		}

		public static Color ApplyAlpha(this Color color, byte alpha)
		{
			// Scales all four channels, alpha included, by alpha/255, so 255 leaves the color
			// unchanged and 0 gives transparent black.
			return color * (alpha / 255f);
		}

		public static int ToInt(this string stringToParse)
		{
			int returnInt = 0;
			// A failed parse leaves 0, so bad or null input returns 0 instead of throwing, and
			// ToFloat behaves the same way.
			int.TryParse(stringToParse, NumberStyles.Any, CultureInfo.InvariantCulture, out returnInt);
  			return returnInt;
		}

		public static float ToFloat(this string stringToParse)
		{
			float returnFloat = 0;
			float.TryParse(stringToParse, NumberStyles.Any, CultureInfo.InvariantCulture, out returnFloat);
		  	return returnFloat;
		}
	}
}
