using System;
using System.IO;
using System.Text;

namespace DrawAStickman.Converter
{
	/// <summary>
	/// Silent placeholders for the sounds and music the game loads, written as MonoGame DesktopGL .xnb files
	/// the way the content pipeline writes them (its audio import needs ffmpeg tools that are not to be had here).
	/// The names are the content project's "#silent-sound:" and "#silent-song:" lines. A sound is 0.1 s of
	/// 16-bit mono PCM silence (SoundEffectReader); a song is a SongReader .xnb naming NAME.ogg, a copy of
	/// the silence.ogg beside the content project.
	/// </summary>
	static class SilentAudio
	{
		const int SampleRate = 22050;
		/// <summary>
		/// 22050 / 10 = 2205 samples, 4410 bytes of 16-bit silence.
		/// </summary>
		const int Samples = SampleRate / 10;

		public static void Write(string mgcb, string outDir)
		{
			Directory.CreateDirectory(outDir);
			var ogg = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(mgcb)), "silence.ogg");
			foreach (var line in File.ReadAllLines(mgcb))
			{
				// Names follow the first colon, separated by spaces.
				var parts = line.Split(':', 2);
				if (parts[0] != "#silent-sound" && parts[0] != "#silent-song")
					continue;
				foreach (var name in parts[1].Split(' ', StringSplitOptions.RemoveEmptyEntries))
				{
					var path = Path.Combine(outDir, name + ".xnb");
					if (parts[0] == "#silent-song")
					{
						WriteXnb(path, new[] { "Microsoft.Xna.Framework.Content.SongReader", "Microsoft.Xna.Framework.Content.Int32Reader" }, writer =>
						{
							writer.Write(name + ".ogg");
							writer.Write7BitEncodedInt(2); // ReadObject<int>: the Int32Reader
							writer.Write(1000);
						});
						var copy = Path.Combine(outDir, name + ".ogg");
						// The .ogg is copied only when missing or older than silence.ogg.
						if (!File.Exists(copy) || File.GetLastWriteTimeUtc(copy) < File.GetLastWriteTimeUtc(ogg))
							File.Copy(ogg, copy, true);
					}
					else
					{
						WriteXnb(path, new[] { "Microsoft.Xna.Framework.Content.SoundEffectReader" }, writer =>
						{
							writer.Write(18); // WAVEFORMATEX: PCM, mono, 16 bit
							writer.Write((short)1);
							writer.Write((short)1);
							writer.Write(SampleRate);
							// Bytes per second 22050 * 2 = 44100, then block align 2, 16 bits and
							// no extra format bytes.
							writer.Write(SampleRate * 2);
							writer.Write((short)2);
							writer.Write((short)16);
							writer.Write((short)0);
							// Data length in bytes, then the zero bytes themselves.
							writer.Write(Samples * 2);
							writer.Write(new byte[Samples * 2]);
							writer.Write(0); // loop start, loop length, duration in ms
							writer.Write(Samples);
							// 2205 * 1000 / 22050 = 100 ms.
							writer.Write(Samples * 1000 / SampleRate);
						});
					}
					Console.WriteLine(Path.GetFileName(path));
				}
			}
		}

		static void WriteXnb(string path, string[] readers, Action<BinaryWriter> content)
		{
			// The body is built first because the header holds the total file size.
			using var body = new MemoryStream();
			using (var writer = new BinaryWriter(body, Encoding.UTF8, true))
			{
				writer.Write7BitEncodedInt(readers.Length);
				foreach (var reader in readers)
				{
					writer.Write(reader);
					// Each reader name is followed by its version, 0.
					writer.Write(0);
				}
				writer.Write7BitEncodedInt(0); // shared resources
				writer.Write7BitEncodedInt(1); // the asset, read by the first reader
				content(writer);
			}
			using var file = new BinaryWriter(File.Create(path));
			file.Write(Encoding.ASCII.GetBytes("XNBd"));
			file.Write((byte)5); // format version
			file.Write((byte)0); // flags: not compressed
			// The header is 10 bytes (magic 4, version, flags, this int), and the size counts
			// header plus body.
			file.Write((int)(10 + body.Length));
			file.Write(body.ToArray());
		}
	}
}
