using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using DrawAStickman.Core.Json;
using Newtonsoft.Json;

namespace DrawAStickman.Converter
{
	/// <summary>
	/// Converter DATA ASSETS: each Data/{levels,elements,drawings,spritesheets}/NAME.json, shaped like the
	/// DrawAStickman.Core.Json classes, becomes ASSETS/NAME.bin, gzip around BinaryLoader's own Write method.
	/// Converter audio MGCB OUT_DIR: the silent sound and music .xnb placeholders that MGCB lists (see SilentAudio).
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Three arguments starting with "audio" write audio placeholders; any other count but two
		/// prints usage and returns 1.
		/// </summary>
		static int Main(string[] args)
		{
			if (args.Length == 3 && args[0] == "audio")
			{
				SilentAudio.Write(args[1], args[2]);
				return 0;
			}
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: Converter DATA_DIR ASSETS_DIR | Converter audio MGCB_FILE OUT_DIR");
				return 1;
			}

			Directory.CreateDirectory(args[1]);
			var loader = new BinaryLoader();
			// The folder directly holding a file picks its type; all outputs go to one folder, so
			// equal names from different folders write the same .bin.
			foreach (var file in Directory.GetFiles(args[0], "*.json", SearchOption.AllDirectories))
			{
				var name = Path.GetFileNameWithoutExtension(file);
				var json = File.ReadAllText(file);
				Action<BinaryWriter> write;
				object data;
				switch (Path.GetFileName(Path.GetDirectoryName(file)))
				{
					case "levels":
						var level = JsonConvert.DeserializeObject<Level>(json);
						// A level keeps a name given in its JSON; elements and drawings always
						// take the file name.
						level.Name ??= name;
						write = writer => loader.WriteLevel(writer, level);
						data = level;
						break;
					case "elements":
						var element = JsonConvert.DeserializeObject<Element>(json);
						element.JSONFile = name;
						write = writer => loader.WriteElement(writer, element);
						data = element;
						break;
					case "drawings":
						var drawing = JsonConvert.DeserializeObject<Drawing>(json);
						drawing.JSONFile = name;
						write = writer => loader.WriteDrawing(writer, drawing);
						data = drawing;
						break;
					case "spritesheets":
						var sheet = JsonConvert.DeserializeObject<SpriteSheet>(json);
						sheet.File ??= name;
						// A tile names its art by its key and lies in this sheet's texture unless it says otherwise.
						foreach (var tile in sheet.Tiles)
						{
							tile.Value.File ??= tile.Key;
							tile.Value.Sheet ??= sheet.File;
						}
						write = writer => loader.WriteSpriteSheet(writer, sheet);
						data = sheet;
						break;
					default:
						// Any JSON outside those four folders stops the whole run.
						throw new InvalidDataException("Not a data folder: " + file);
				}

				// Indexes are set before writing because the binary form keeps only dictionary
				// values.
				KeyIndexes(data, new HashSet<object>(ReferenceEqualityComparer.Instance));
				// The writer is disposed before the gzip stream, which writes the compressed tail
				// on close.
				using (var gzip = new GZipStream(File.Create(Path.Combine(args[1], name + ".bin")), CompressionLevel.Optimal))
				using (var writer = new BinaryWriter(gzip))
					write(writer);
				Console.WriteLine(name + ".bin");
			}
			return 0;
		}

		// BinaryLoader writes a dictionary's values only and keys each by its Index on reading: a JSON key is that Index.
		static void KeyIndexes(object node, HashSet<object> seen)
		{
			// seen compares by reference, so shared or cyclic objects are walked once; strings and
			// value types are leaves.
			if (node == null || node is string || node.GetType().IsValueType || !seen.Add(node))
				return;
			if (node is IDictionary dictionary)
			{
				foreach (DictionaryEntry entry in dictionary)
				{
					var index = entry.Value?.GetType().GetField("Index");
					// Only int keys and a short field named Index are used; the cast wraps, so key
					// 32768 becomes -32768.
					if (entry.Key is int key && index?.FieldType == typeof(short))
						index.SetValue(entry.Value, (short)key);
					KeyIndexes(entry.Value, seen);
				}
			}
			else if (node is IEnumerable list)
			{
				foreach (var item in list)
					KeyIndexes(item, seen);
			}
			else if (node.GetType().Namespace == typeof(Level).Namespace)
			{
				foreach (var field in node.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
					KeyIndexes(field.GetValue(node), seen);
			}
		}
	}
}
