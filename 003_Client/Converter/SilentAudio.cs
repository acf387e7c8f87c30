using System.IO;

namespace DrawAStickman.Converter
{
	/// <summary>
	/// Silent placeholders for the sounds and music the game loads, written as MonoGame DesktopGL .xnb files
	/// the way the content pipeline writes them (its audio import needs ffmpeg tools that are not to be had here).
	/// A sound is 0.1 s of 16-bit mono PCM silence (SoundEffectReader); a song is a SongReader .xnb naming
	/// NAME.ogg, a copy of the given silent Ogg Vorbis file beside it.
	/// </summary>
	static class SilentAudio
	{
		const int SampleRate = 22050;
		const int Samples = SampleRate / 10;

		public static void Write(string outDir, string ogg, string[] names)
		{
			Directory.CreateDirectory(outDir);
			foreach (var item in names)
			{
				var parts = item.Split(':');
				var path = Path.Combine(outDir, parts[1] + ".xnb");
				if (parts[0] == "song")
				{
					WriteXnb(path, new[] { "Microsoft.Xna.Framework.Content.SongReader", "Microsoft.Xna.Framework.Content.Int32Reader" }, writer =>
					{
						writer.Write(parts[1] + ".ogg");
						writer.Write7BitEncodedInt(2); // ReadObject<int>: the Int32Reader
						writer.Write(1000);
					});
					File.Copy(ogg, Path.Combine(outDir, parts[1] + ".ogg"), true);
				}
				else
				{
					WriteXnb(path, new[] { "Microsoft.Xna.Framework.Content.SoundEffectReader" }, writer =>
					{
						writer.Write(18); // WAVEFORMATEX: PCM, mono, 16 bit
						writer.Write((short)1);
						writer.Write((short)1);
						writer.Write(SampleRate);
						writer.Write(SampleRate * 2);
						writer.Write((short)2);
						writer.Write((short)16);
						writer.Write((short)0);
						writer.Write(Samples * 2);
						writer.Write(new byte[Samples * 2]);
						writer.Write(0);
						writer.Write(Samples);
						writer.Write(Samples * 1000 / SampleRate);
					});
				}
				System.Console.WriteLine(Path.GetFileName(path));
			}
		}

		static void WriteXnb(string path, string[] readers, System.Action<BinaryWriter> content)
		{
			using var body = new MemoryStream();
			using (var writer = new BinaryWriter(body, System.Text.Encoding.UTF8, true))
			{
				writer.Write7BitEncodedInt(readers.Length);
				foreach (var reader in readers)
				{
					writer.Write(reader);
					writer.Write(0);
				}
				writer.Write7BitEncodedInt(0); // shared resources
				writer.Write7BitEncodedInt(1); // the asset, read by the first reader
				content(writer);
			}
			using var file = new BinaryWriter(File.Create(path));
			file.Write(new[] { (byte)'X', (byte)'N', (byte)'B', (byte)'d', (byte)5, (byte)0 });
			file.Write((int)(10 + body.Length));
			file.Write(body.ToArray());
		}
	}
}
