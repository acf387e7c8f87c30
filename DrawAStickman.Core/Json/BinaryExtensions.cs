/*
 * Reads and writes the binary asset format field by field. Each nullable value is stored as a bool
 * presence flag, followed by the value only when present. The WithScale readers multiply a stored
 * coordinate by Screen.Scale as it is read, while the writers store raw values. A reader and
 * writer for the same field must therefore agree in type and order, or every later field shifts.
 */
using System.IO;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Json
{
	public static class BinaryExtensions
	{
		public static float ReadInt16WithScale(this BinaryReader reader)
		{
			return reader.ReadInt16() * Screen.Scale;
		}

		public static float ReadSingleWithScale(this BinaryReader reader)
		{
			return reader.ReadSingle() * Screen.Scale;
		}

		public static bool? ReadNullableBoolean(this BinaryReader reader)
		{
			// The first bool is the presence flag. Only when it is true is a second bool read as
			// the value, matching Write(bool?).
			return reader.ReadBoolean() ? reader.ReadBoolean() : (bool?)null;
		}

		public static byte? ReadNullableByte(this BinaryReader reader)
		{
			return reader.ReadBoolean() ? reader.ReadByte() : (byte?)null;
		}

		public static short? ReadNullableInt16(this BinaryReader reader)
		{
			return reader.ReadBoolean() ? reader.ReadInt16() : (short?)null;
		}

		public static int? ReadNullableInt32(this BinaryReader reader)
		{
			return reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
		}

		public static float? ReadNullableSingle(this BinaryReader reader)
		{
			return reader.ReadBoolean() ? reader.ReadSingle() : (float?)null;
		}

		public static float? ReadNullableInt16WithScale(this BinaryReader reader)
		{
			// The lifted multiplication keeps null as null, so an absent value reads as null
			// rather than 0. For example, a stored 10 with scale 1.5 reads as 15.
			return reader.ReadNullableInt16() * Screen.Scale;
		}

		public static float? ReadNullableSingleWithScale(this BinaryReader reader)
		{
			return reader.ReadNullableSingle() * Screen.Scale;
		}

		public static Color? ReadNullableColor(this BinaryReader reader)
		{
			// A colour is stored as its 32-bit packed value.
			return reader.ReadBoolean() ? new Color { PackedValue = reader.ReadUInt32() } : (Color?)null;
		}

		/// <summary>
		/// The layout is two floats, then a presence flag, then the state string only when the flag
		/// is set. The coordinates are scaled on reading; the state string is not.
		/// </summary>
		public static PathPoint ReadPathPoint(this BinaryReader reader)
		{
			var x = reader.ReadSingle() * Screen.Scale;
			var y = reader.ReadSingle() * Screen.Scale;
			return new PathPoint(x, y, reader.ReadBoolean() ? reader.ReadString() : null);
		}

		public static RectangleF ReadRectangleFWithScale(this BinaryReader reader)
		{
			// C# evaluates arguments left to right, so the four reads fill X, Y, Width and Height
			// in the order Write(RectangleF) stores them.
			return new RectangleF(reader.ReadSingleWithScale(), reader.ReadSingleWithScale(), reader.ReadSingleWithScale(), reader.ReadSingleWithScale());
		}

		public static void Write(this BinaryWriter writer, bool? value)
		{
			writer.Write(value.HasValue);
			if (value.HasValue)
				writer.Write(value.Value);
		}

		public static void Write(this BinaryWriter writer, byte? value)
		{
			writer.Write(value.HasValue);
			if (value.HasValue)
				writer.Write(value.Value);
		}

		public static void Write(this BinaryWriter writer, short? value)
		{
			writer.Write(value.HasValue);
			if (value.HasValue)
				writer.Write(value.Value);
		}

		public static void Write(this BinaryWriter writer, int? value)
		{
			writer.Write(value.HasValue);
			if (value.HasValue)
				writer.Write(value.Value);
		}

		public static void Write(this BinaryWriter writer, float? value)
		{
			writer.Write(value.HasValue);
			if (value.HasValue)
				writer.Write(value.Value);
		}

		public static void Write(this BinaryWriter writer, Color? value)
		{
			writer.Write(value.HasValue);
			if (value.HasValue)
				writer.Write(value.Value.PackedValue);
		}

		/// <summary>
		/// X and Y are written unscaled, and ReadPathPoint multiplies them by Screen.Scale when
		/// reading them back.
		/// </summary>
		public static void Write(this BinaryWriter writer, PathPoint value)
		{
			writer.Write(value.X);
			writer.Write(value.Y);
			writer.Write(value.State != null);
			if (value.State != null)
				writer.Write(value.State);
		}

		public static void Write(this BinaryWriter writer, RectangleF value)
		{
			writer.Write(value.X);
			writer.Write(value.Y);
			writer.Write(value.Width);
			writer.Write(value.Height);
		}
	}
}
