/*
 * Reads and writes the game's gzip-compressed binary asset files for drawings, elements, levels
 * and sprite sheets, turning them into and out of the model objects. Each public Load method opens
 * a ".bin" asset, wraps it in a GZipStream and a BinaryReader, and walks nested Read helpers. The
 * matching Write helpers emit the same fields in the same order. Reader and writer stay compatible
 * only while each pair keeps that order and those widths exactly. Loaded drawings and elements are
 * kept in the inherited _drawingCache and _elementCache. Later loads, including those from inside
 * a level, are filled from the cached copy instead of reopening the asset.
 */
using System.IO;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using Microsoft.Xna.Framework;
using System;
using System.Globalization;
using Microsoft.Xna.Framework.Graphics;
using DrawAStickman.Core;

namespace DrawAStickman.Core.Json
{
	/// <summary>
	/// Pairs each ReadX helper with a WriteX helper over one record layout. The Write side takes an
	/// already-open BinaryWriter and neither compresses nor closes it, so the caller owns the
	/// output stream.
	/// </summary>
	public class BinaryLoader : BaseLoader, ILoader
	{
		/// <summary>
		/// Returns a new Drawing on a cache hit, filled from the cached one through CopyTo, so
		/// callers never hold the cached instance itself. On a miss it decompresses the asset and
		/// parses it, which also fills the cache.
		/// </summary>
		public Drawing LoadDrawing(string file)
		{
			Drawing cached;
			// The lookup uses the name the caller passed. The cache is filled under the JSONFile
			// value stored inside the stream, so a hit needs the two to match.
			if (_drawingCache.TryGetValue(file, out cached))
			{
				var drawing = new Drawing();
				cached.CopyTo(drawing);
				return drawing;
			}

			// GetStream adds ".bin" to the name, so file is given without extension. For example,
			// "hero" opens "hero.bin".
			using (var stream = GetStream(file))
			{
				if (stream == null)
					throw new Exception(string.Format(CultureInfo.InvariantCulture, "Missing embedded resource \"{0}\"", file));

				// The assets are gzip-compressed, so the BinaryReader has to sit on the
				// decompressing stream rather than on the raw asset stream.
				using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
				using (var reader = new BinaryReader(gzip))
				{
					var drawing = new Drawing();
					LoadDrawing(reader, drawing);
					return drawing;
				}
			}
		}

		/// <summary>
		/// Reads the drawing header and its states in the order WriteDrawing emits them. It then
		/// stores a separate copy in _drawingCache, so later changes to the returned drawing do not
		/// reach the cache entry.
		/// </summary>
		void LoadDrawing(BinaryReader reader, Drawing drawing)
		{
			drawing.Name = reader.ReadString();
			drawing.Type = reader.ReadString();
			drawing.JSONFile = reader.ReadString();
			drawing.Moves = reader.ReadBoolean();
			drawing.HasFeet = reader.ReadBoolean();
			drawing.CanHold = reader.ReadBoolean();
			drawing.SplitDrawing = reader.ReadBoolean();
			drawing.ComplexEventBounds = reader.ReadBoolean();
			drawing.CollisionType = reader.ReadString();

			// The count comes first and counts down to zero, so a zero or negative count reads no
			// states.
			for (int i = reader.ReadInt32(); i > 0; i--)
				drawing.States.Add(ReadDrawingState(reader));

			// The key is JSONFile as read. WriteDrawing stores it without directory or extension,
			// so "Art/hero.json" is cached as "hero".
			var cachedDrawing = new Drawing();
			drawing.CopyTo(cachedDrawing);
			_drawingCache[drawing.JSONFile] = cachedDrawing;
		}

		/// <summary>
		/// Emits the drawing record that LoadDrawing reads, in the same field order. Null strings
		/// are written as empty strings, so they come back as "" rather than null.
		/// </summary>
		public void WriteDrawing(BinaryWriter writer, Drawing drawing)
		{
			writer.Write(drawing.Name ?? string.Empty);
			writer.Write(drawing.Type ?? string.Empty);
			// Only the bare file name is kept. That is the same form later used as a cache key and
			// as an asset name for GetStream.
			writer.Write(Path.GetFileNameWithoutExtension(drawing.JSONFile ?? string.Empty));
			writer.Write(drawing.Moves);
			writer.Write(drawing.HasFeet);
			writer.Write(drawing.CanHold);
			writer.Write(drawing.SplitDrawing);
			writer.Write(drawing.ComplexEventBounds);
			writer.Write(drawing.CollisionType ?? string.Empty);

			writer.Write(drawing.States.Count);
			foreach (var state in drawing.States)
				WriteDrawingState(writer, state);
		}

		/// <summary>
		/// Reads one drawing state: its flags, nullable loop settings, pencil image, frames,
		/// triggers and global events. The three lists are each prefixed by an Int32 count.
		/// </summary>
		static DrawingState ReadDrawingState(BinaryReader reader)
		{
			var state = new DrawingState();
			state.Name = reader.ReadString();
			state.AllowUserWalk = reader.ReadBoolean();
			state.IgnoreAllCollision = reader.ReadBoolean();
			state.Invincible = reader.ReadBoolean();
			// Loop values in drawing states are nullable Int32. Element states use Int16 for the
			// same fields, so the writer's property types must keep matching these widths.
			state.LoopCount = reader.ReadNullableInt32();
			state.LoopIndex = reader.ReadNullableInt32();
			state.LoopTo = reader.ReadNullableInt32();
			state.PencilImage = reader.ReadString();

			// Frames are keyed by their own Index. If two records share an index, the later one
			// replaces the earlier one in the dictionary.
			for (int i = reader.ReadInt32(); i > 0; i--)
			{
				var frame = ReadDrawingFrame(reader);
				state.Frames[frame.Index] = frame;
			}

			// Drawing-state triggers are read with scaled set to false, so their frame coordinates
			// use the plain nullable reads. Element-state triggers use the WithScale reads.
			for (int i = reader.ReadInt32(); i > 0; i--)
				state.Triggers.Add(ReadTrigger(reader, false));

			for (int i = reader.ReadInt32(); i > 0; i--)
			{
				var event_ = ReadGlobalEvent(reader);
				state.GlobalEvents[event_.Index] = event_;
			}

			return state;
		}

		/// <summary>
		/// Writes a drawing state in the order ReadDrawingState expects. The dictionary counts are
		/// written before their values, and the reader re-keys each entry by its stored Index.
		/// </summary>
		static void WriteDrawingState(BinaryWriter writer, DrawingState state)
		{
			writer.Write(state.Name ?? string.Empty);
			writer.Write(state.AllowUserWalk);
			writer.Write(state.IgnoreAllCollision);
			writer.Write(state.Invincible);
			writer.Write(state.LoopCount);
			writer.Write(state.LoopIndex);
			writer.Write(state.LoopTo);
			writer.Write(state.PencilImage ?? string.Empty);

			// Only the Values are written. The dictionary key is not stored, so it must equal each
			// frame's Index for a round trip to rebuild the same map.
			writer.Write(state.Frames.Count);
			foreach (var frame in state.Frames.Values)
				WriteDrawingFrame(writer, frame);

			writer.Write(state.Triggers.Count);
			foreach (var trigger in state.Triggers)
				WriteTrigger(writer, trigger);

			writer.Write(state.GlobalEvents.Count);
			foreach (var event_ in state.GlobalEvents.Values)
				WriteGlobalEvent(writer, event_);
		}

		/// <summary>
		/// Works like LoadDrawing but for elements. A cache hit returns a fresh Element filled
		/// through CopyTo; a miss parses the asset and fills _elementCache.
		/// </summary>
		public Element LoadElement(string file)
		{
			Element cached;
			if (_elementCache.TryGetValue(file, out cached))
			{
				var element = new Element();
				cached.CopyTo(element);
				return element;
			}

			using (var stream = GetStream(file))
			{
				if (stream == null)
					throw new Exception(string.Format(CultureInfo.InvariantCulture, "Missing embedded resource \"{0}\"", file));

				using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
				using (var reader = new BinaryReader(gzip))
				{
					var element = new Element();
					LoadElement(reader, element);
					return element;
				}
			}
		}

		/// <summary>
		/// Reads the element-level fields and states, then caches a separate copy under the
		/// JSONFile read from the stream.
		/// </summary>
		void LoadElement(BinaryReader reader, Element element)
		{
			element.Name = reader.ReadString();
			// Width and Height are nullable shorts read through the WithScale variant, while
			// MinScale and MaxScale are plain singles.
			element.Width = reader.ReadNullableInt16WithScale();
			element.Height = reader.ReadNullableInt16WithScale();
			element.MinScale = reader.ReadSingle();
			element.MaxScale = reader.ReadSingle();
			element.JSONFile = reader.ReadString();
			element.Moves = reader.ReadBoolean();
			element.IsProjectile = reader.ReadBoolean();

			for (int i = reader.ReadInt32(); i > 0; i--)
				element.States.Add(ReadElementState(reader));

			// Because the cache holds its own copy, ReadElementForLevel can later copy from it and
			// then overwrite Name, JSONFile and position without touching the cached data.
			var cachedElement = new Element();
			element.CopyTo(cachedElement);
			_elementCache[element.JSONFile] = cachedElement;
		}

		/// <summary>
		/// Emits the element record LoadElement reads. Strings fall back to empty, and the file
		/// name loses its directory and extension.
		/// </summary>
		public void WriteElement(BinaryWriter writer, Element element)
		{
			writer.Write(element.Name ?? string.Empty);
			// The value is cast through float to short, which drops any fractional part. For
			// example, 12.7 is stored as 12, and an unset value stays null.
			writer.Write(element.Width.HasValue ? (short)(float)element.Width : (short?)null);
			writer.Write(element.Height.HasValue ? (short)(float)element.Height : (short?)null);
			writer.Write(element.MinScale);
			writer.Write(element.MaxScale);
			writer.Write(Path.GetFileNameWithoutExtension(element.JSONFile ?? string.Empty));
			writer.Write(element.Moves);
			writer.Write(element.IsProjectile);

			writer.Write(element.States.Count);
			foreach (var state in element.States)
				WriteElementState(writer, state);
		}

		/// <summary>
		/// Reads one element state. Scalar fields come first, then ten count-prefixed sections in a
		/// fixed order: sprites, triggers, events, global events, collision bounds, depth points,
		/// translations, camera states, sounds, and item click bounds.
		/// </summary>
		static ElementState ReadElementState(BinaryReader reader)
		{
			var state = new ElementState();
			state.Name = reader.ReadString();
			state.AIType = reader.ReadString();
			state.AIPrefix = reader.ReadString();
			state.HitState = reader.ReadString();
			state.IgnoreAllCollision = reader.ReadBoolean();
			state.IgnoreLevelBounds = reader.ReadBoolean();
			// The loop fields here are nullable Int16 and MaxFrame is a plain Int16.
			// WriteElementState relies on the properties having those types so the widths match.
			state.LoopCount = reader.ReadNullableInt16();
			state.LoopIndex = reader.ReadNullableInt16();
			state.LoopTo = reader.ReadNullableInt16();
			state.MaxFrame = reader.ReadInt16();
			state.OnPathEnd = reader.ReadString();
			state.Perception = reader.ReadNullableSingleWithScale();
			state.Reused = reader.ReadBoolean();
			state.Speed = reader.ReadNullableSingleWithScale();
			state.Weight = reader.ReadNullableSingle();
			state.ProjectileOffsetX = reader.ReadNullableSingleWithScale();
			state.ProjectileOffsetY = reader.ReadNullableSingleWithScale();

			// One counter variable is reused for every section. Each section reads its own Int32
			// count first, and a count of zero skips that section.
			var count = reader.ReadInt32();
			int i;

			for (i = 0; i < count; i++)
				state.Sprites.Add(ReadSprite(reader));

			count = reader.ReadInt32();
			for (i = 0; i < count; i++)
				state.Triggers.Add(ReadTrigger(reader));

			count = reader.ReadInt32();
			for (i = 0; i < count; i++)
				state.Events.Add(ReadEvent(reader));

			count = reader.ReadInt32();
			for (i = 0; i < count; i++)
			{
				var globalEvent = ReadGlobalEvent(reader);
				state.GlobalEvents[globalEvent.Index]= globalEvent;
			}

			// Collision bounds are a list of frame dictionaries. Each list entry has its own inner
			// count followed by that many frames keyed by Index, for example 2, then 3 frames,
			// then 1 frame.
			count = reader.ReadInt32();
			for (i = 0; i < count; i++)
			{
				var frame2Count = reader.ReadInt32();
				var frame2s = new Dictionary<int, Frame>(frame2Count);
				state.CollisionBounds.Add(frame2s);
				for (int j = 0; j < frame2Count; j++)
				{
					var frame2 = ReadFrame(reader);
					frame2s[frame2.Index] = frame2;
				}
			}

			count = reader.ReadInt32();
			for (i = 0; i < count; i++)
			{
				var frame2 = ReadFrame(reader);
				state.DepthPoints[frame2.Index] = frame2;
			}

			count = reader.ReadInt32();
			for (i = 0; i < count; i++)
			{
				var frame2 = ReadFrame(reader);
				state.Translations[frame2.Index] = frame2;
			}

            count = reader.ReadInt32();
            for (i = 0; i < count; i++)
            {
                var frame2 = ReadFrame(reader);
                state.CameraStates[frame2.Index] = frame2;
            }

			count = reader.ReadInt32();
			for (i = 0; i < count; i++)
			{
				var sound = ReadSound(reader);
				state.Sounds[sound.Index] = sound;
			}

			count = reader.ReadInt32();
			for (i = 0; i < count; i++)
				state.ItemClickBounds.Add(ReadItemBound(reader));

			return state;
		}
		
		/// <summary>
		/// Writes an element state in exactly the section order ReadElementState reads. Adding or
		/// moving a section here needs the same change there, or every later field is read from the
		/// wrong position.
		/// </summary>
		static void WriteElementState(BinaryWriter writer, ElementState state)
		{
			writer.Write(state.Name ?? string.Empty);
			writer.Write(state.AIType ?? string.Empty);
			writer.Write(state.AIPrefix ?? string.Empty);
			writer.Write(state.HitState ?? string.Empty);
			writer.Write(state.IgnoreAllCollision);
			writer.Write(state.IgnoreLevelBounds);
			writer.Write(state.LoopCount);
			writer.Write(state.LoopIndex);
			writer.Write(state.LoopTo);
			writer.Write(state.MaxFrame);
			writer.Write(state.OnPathEnd ?? string.Empty);
			writer.Write(state.Perception);
			writer.Write(state.Reused);
			writer.Write(state.Speed);
			writer.Write(state.Weight);
			writer.Write(state.ProjectileOffsetX);
			writer.Write(state.ProjectileOffsetY);

			writer.Write(state.Sprites.Count);
			foreach (var sprite in state.Sprites)
				WriteSprite(writer, sprite);

			writer.Write(state.Triggers.Count);
			foreach (var trigger in state.Triggers)
				WriteTrigger(writer, trigger);

			writer.Write(state.Events.Count);
			foreach (var event_ in state.Events)
				WriteEvent(writer, event_);

			writer.Write(state.GlobalEvents.Count);
			foreach (var event_ in state.GlobalEvents.Values)
				WriteGlobalEvent(writer, event_);

			// The outer count is the number of dictionaries. Each dictionary then writes its own
			// count, which matches the nested loop in ReadElementState.
			writer.Write(state.CollisionBounds.Count);
			foreach (var frames in state.CollisionBounds)
			{
				writer.Write(frames.Count);
				foreach (var frame in frames.Values)
					WriteFrame(writer, frame);
			}

			writer.Write(state.DepthPoints.Count);
			foreach (var frame in state.DepthPoints.Values)
				WriteFrame(writer, frame);

			writer.Write(state.Translations.Count);
			foreach (var frame in state.Translations.Values)
				WriteFrame(writer, frame);

			writer.Write(state.CameraStates.Count);
			foreach (var frame in state.CameraStates.Values)
				WriteFrame(writer, frame);

			writer.Write(state.Sounds.Count);
			foreach (var sound in state.Sounds.Values)
				WriteSound(writer, sound);

			writer.Write(state.ItemClickBounds.Count);
			foreach (var bound in state.ItemClickBounds)
				WriteItemBound(writer, bound);

		}

		/// <summary>
		/// Reads a clickable item region: two strings, four destination coordinates read with
		/// scaling, and Index-keyed frames.
		/// </summary>
		static ItemClickBound ReadItemBound(BinaryReader reader)
		{
			var bound = new ItemClickBound();
			bound.State = reader.ReadString();
			bound.Type = reader.ReadString();
			bound.DestinationLeftX = reader.ReadSingleWithScale();
			bound.DestinationLeftY = reader.ReadSingleWithScale();
			bound.DestinationRightX = reader.ReadSingleWithScale();
			bound.DestinationRightY = reader.ReadSingleWithScale();

			for (int i = reader.ReadInt32(); i > 0; i--)
			{
				var frame = ReadFrame(reader);
				bound.Frames[frame.Index] = frame;
			}

			return bound;
		}

		static void WriteItemBound(BinaryWriter writer, ItemClickBound bound)
		{
			writer.Write(bound.State ?? string.Empty);
			writer.Write(bound.Type ?? string.Empty);
			writer.Write(bound.DestinationLeftX);
			writer.Write(bound.DestinationLeftY);
			writer.Write(bound.DestinationRightX);
			writer.Write(bound.DestinationRightY);

			writer.Write(bound.Frames.Count);
			foreach (var frame in bound.Frames.Values)
				WriteFrame(writer, frame);
		}

		/// <summary>
		/// Reads a sprite field by field. The position and size values are non-nullable shorts read
		/// with scaling, and enums are stored as Int32. A GlobalEvent record for ClickState always
		/// sits before the frame list.
		/// </summary>
		static Sprite ReadSprite(BinaryReader reader)
		{
			var sprite = new Sprite();
			sprite.Name = reader.ReadString();
			sprite.X = reader.ReadInt16WithScale();
			sprite.Y = reader.ReadInt16WithScale();
			sprite.Width = reader.ReadInt16WithScale();
			sprite.Height = reader.ReadInt16WithScale();
			sprite.Alpha = reader.ReadByte();
			sprite.FlipHorizontal = reader.ReadBoolean();
			sprite.FlipVertical = reader.ReadBoolean();
			// The enum is stored as a nullable Int32 and cast back. A null value stays null, and
			// any stored number becomes that enum value whether or not it is named.
			sprite.FontSize = (FontSize?)reader.ReadNullableInt32();
			sprite.HorizontalAlignment = (HorizontalAlignment)reader.ReadInt32();
			sprite.MaxFrame = reader.ReadInt16();
			sprite.Rotate = reader.ReadSingle();
			sprite.Text = reader.ReadString();
			sprite.TextColor = reader.ReadNullableColor();
			sprite.TextAlignment = (HorizontalAlignment?)reader.ReadNullableInt32();
			sprite.IsTiled = reader.ReadBoolean();
			sprite.Type = reader.ReadString();
			sprite.VerticalAlignment = (VerticalAlignment)reader.ReadInt32();
			sprite.ZIndex = reader.ReadInt16();
			sprite.EnglishOnly = reader.ReadBoolean();
			sprite.ChineseOnly = reader.ReadBoolean();
			sprite.ForeignOnly = reader.ReadBoolean();
			sprite.HasCulture = reader.ReadBoolean();
			sprite.Tintable = reader.ReadBoolean();
			sprite.MouseDownClick = reader.ReadBoolean();
			// ClickState is not optional in the layout. Every sprite record carries one
			// GlobalEvent, so every read sprite gets a non-null ClickState.
			sprite.ClickState = ReadGlobalEvent(reader);

			for (int i = reader.ReadInt32(); i > 0; i--)
			{
				var frame = ReadFrame(reader);
				sprite.Frames[frame.Index] = frame;
			}

			return sprite;
		}
		
		/// <summary>
		/// Mirrors ReadSprite. Coordinates are cast to short, so fractions are dropped and the
		/// values must fit in 16 bits.
		/// </summary>
		static void WriteSprite(BinaryWriter writer, Sprite sprite)
		{
			writer.Write(sprite.Name ?? string.Empty);
			// Fields are written in sprite order here, matching ReadSprite. A change in either
			// method has to be copied to the other.
			writer.Write((short)sprite.X);
			writer.Write((short)sprite.Y);
			writer.Write((short)sprite.Width);
			writer.Write((short)sprite.Height);
			writer.Write(sprite.Alpha);
			writer.Write(sprite.FlipHorizontal);
			writer.Write(sprite.FlipVertical);
			writer.Write(sprite.FontSize.HasValue ? (int)sprite.FontSize : (int?) null);
			writer.Write((int)sprite.HorizontalAlignment);
			writer.Write(sprite.MaxFrame);
			writer.Write(sprite.Rotate);
			writer.Write(sprite.Text ?? string.Empty);
			writer.Write(sprite.TextColor);
			writer.Write(sprite.TextAlignment.HasValue ? (int)sprite.TextAlignment : (int?) null);
			writer.Write(sprite.IsTiled);
			writer.Write(sprite.Type ?? string.Empty);
			writer.Write((int)sprite.VerticalAlignment);
			writer.Write(sprite.ZIndex);
			writer.Write(sprite.EnglishOnly);
			writer.Write(sprite.ChineseOnly);
			writer.Write(sprite.ForeignOnly);
			writer.Write(sprite.HasCulture);
			writer.Write(sprite.Tintable);
			writer.Write(sprite.MouseDownClick);
			// Written inline with no presence flag. The reader expects one GlobalEvent here.
			WriteGlobalEvent(writer, sprite.ClickState);

			writer.Write(sprite.Frames.Count);
			foreach (var frame in sprite.Frames.Values)
				WriteFrame(writer, frame);
		}

		/// <summary>
		/// Object initializers run in textual order, so Index, Name, AllowClickThrough and Type are
		/// read in the same sequence WriteGlobalEvent writes them.
		/// </summary>
		static GlobalEvent ReadGlobalEvent(BinaryReader reader)
		{
			return new GlobalEvent
			{
				Index = reader.ReadInt16(), 
				Name = reader.ReadString(), 
				AllowClickThrough = reader.ReadBoolean(), 
				Type = reader.ReadString()
			};
		}

		static void WriteGlobalEvent(BinaryWriter writer, GlobalEvent globalEvent)
		{
			writer.Write(globalEvent.Index);
			writer.Write(globalEvent.Name ?? string.Empty);
			writer.Write(globalEvent.AllowClickThrough);
			writer.Write(globalEvent.Type ?? string.Empty);
		}

		/// <summary>
		/// MaxFrame comes after the frames in the event layout, unlike Sprite, where it comes
		/// before them.
		/// </summary>
		static Event ReadEvent(BinaryReader reader)
		{
			var event_ = new Event();
			event_.Type = reader.ReadString();

			for (int i = reader.ReadInt32(); i > 0; i--)
			{
				var frame = ReadFrame(reader);
				event_.Frames[frame.Index] = frame;
			}

			event_.MaxFrame = reader.ReadInt16();
			return event_;
		}
		
		static void WriteEvent(BinaryWriter writer, Event @event)
		{
			writer.Write(@event.Type ?? string.Empty);

			writer.Write(@event.Frames.Count);
			foreach (var frame in @event.Frames.Values)
				WriteFrame(writer, frame);

			writer.Write(@event.MaxFrame);
		}

		/// <summary>
		/// The one-argument overload always reads frame coordinates with scaling. Only
		/// ReadDrawingState passes false.
		/// </summary>
		static Trigger ReadTrigger(BinaryReader reader)
		{
			return ReadTrigger(reader, true);
		}

		/// <summary>
		/// Reads the trigger's three strings, its Index-keyed frames, a count-prefixed list of
		/// string parameters, and finally MaxFrame.
		/// </summary>
		static Trigger ReadTrigger(BinaryReader reader, bool scaled)
		{
			var trigger = new Trigger();
			trigger.State = reader.ReadString();
			trigger.Type = reader.ReadString();
			trigger.Callback = reader.ReadString();

			for (int i = reader.ReadInt32(); i > 0; i--)
			{
				var frame = ReadFrame(reader, scaled);
				trigger.Frames[frame.Index] = frame;
			}

			for (int i = reader.ReadInt32(); i > 0; i--)
				trigger.Parameters.Add(reader.ReadString());

			trigger.MaxFrame = reader.ReadInt16();
			return trigger;
		}
		
		/// <summary>
		/// There is only one trigger writer. Whether a stored trigger is read back scaled or
		/// unscaled is decided by which state type reads it, not by anything in the data.
		/// </summary>
		static void WriteTrigger(BinaryWriter writer, Trigger trigger)
		{
			writer.Write(trigger.State ?? string.Empty);
			writer.Write(trigger.Type ?? string.Empty);
			writer.Write(trigger.Callback ?? string.Empty);

			writer.Write(trigger.Frames.Count);
			foreach (var frame in trigger.Frames.Values)
				WriteFrame(writer, frame);

			writer.Write(trigger.Parameters.Count);
			foreach (var param in trigger.Parameters)
				writer.Write(param);

			writer.Write(trigger.MaxFrame);
		}

		static Frame ReadFrame(BinaryReader reader)
		{
			return ReadFrame(reader, true);
		}

		/// <summary>
		/// Reads the common frame fields, then the geometry. The scaled flag only changes which
		/// reader method is used for X, Y, Width, Height, TranslateX and TranslateY. The byte
		/// layout is the same either way.
		/// </summary>
		static Frame ReadFrame(BinaryReader reader, bool scaled)
		{
			var frame = new Frame();
			frame.Index = reader.ReadInt16();
			frame.Active = reader.ReadNullableBoolean();
			frame.Alpha = reader.ReadNullableByte();
			frame.Rotate = reader.ReadNullableSingle();
			frame.Scale = reader.ReadNullableSingle();

			// With scaled set to true, the WithScale reads are used. Drawing-state triggers pass
			// false and get the values exactly as stored.
			if (scaled)
			{
				frame.X = reader.ReadNullableInt16WithScale();
				frame.Y = reader.ReadNullableInt16WithScale();
				frame.Width = reader.ReadNullableInt16WithScale();
				frame.Height = reader.ReadNullableInt16WithScale();
				frame.TranslateX = reader.ReadNullableSingleWithScale();
				frame.TranslateY = reader.ReadNullableSingleWithScale();
			}
			else
			{
				frame.X = reader.ReadNullableInt16();
				frame.Y = reader.ReadNullableInt16();
				frame.Width = reader.ReadNullableInt16();
				frame.Height = reader.ReadNullableInt16();
				frame.TranslateX = reader.ReadNullableSingle();
				frame.TranslateY = reader.ReadNullableSingle();
			}

			return frame;
		}
		
		/// <summary>
		/// One layout serves both scaled and unscaled reads. Geometry is written as nullable
		/// shorts, and the translate values as nullable singles.
		/// </summary>
		static void WriteFrame(BinaryWriter writer, Frame frame)
		{
			writer.Write(frame.Index);
			writer.Write(frame.Active);
			writer.Write(frame.Alpha);
			writer.Write(frame.Rotate);
			writer.Write(frame.Scale);
			// The cast through float then short drops fractions. For example, X = -3.9 is written
			// as -3, and a missing value is written as null.
			writer.Write(frame.X.HasValue ? (short)(float)frame.X : (short?) null);
			writer.Write(frame.Y.HasValue ? (short)(float)frame.Y : (short?) null);
			writer.Write(frame.Width.HasValue ? (short)(float)frame.Width : (short?) null);
			writer.Write(frame.Height.HasValue ? (short)(float)frame.Height : (short?) null);
			writer.Write(frame.TranslateX);
			writer.Write(frame.TranslateY);
		}

		/// <summary>
		/// Drawing frames keep corner coordinates and translation as plain nullable singles with no
		/// scaling, in the field order WriteDrawingFrame uses.
		/// </summary>
		static DrawingFrame ReadDrawingFrame(BinaryReader reader)
		{
			return new DrawingFrame
			{
				Index = reader.ReadInt16(),
				Alpha = reader.ReadNullableByte(),
				Delete = reader.ReadNullableBoolean(),
				LockPoint = reader.ReadString(),
				TopLeftX = reader.ReadNullableSingle(),
				TopLeftY = reader.ReadNullableSingle(),
				TopRightX = reader.ReadNullableSingle(),
				TopRightY = reader.ReadNullableSingle(),
				BottomLeftX = reader.ReadNullableSingle(),
				BottomLeftY = reader.ReadNullableSingle(),
				BottomRightX = reader.ReadNullableSingle(),
				BottomRightY = reader.ReadNullableSingle(),
				TranslateX = reader.ReadNullableSingle(),
				TranslateY = reader.ReadNullableSingle(),
			};
		}

		static void WriteDrawingFrame(BinaryWriter writer, DrawingFrame frame)
		{
			writer.Write(frame.Index);
			writer.Write(frame.Alpha);
			writer.Write(frame.Delete);
			writer.Write(frame.LockPoint ?? string.Empty);
			writer.Write(frame.TopLeftX);
			writer.Write(frame.TopLeftY);
			writer.Write(frame.TopRightX);
			writer.Write(frame.TopRightY);
			writer.Write(frame.BottomLeftX);
			writer.Write(frame.BottomLeftY);
			writer.Write(frame.BottomRightX);
			writer.Write(frame.BottomRightY);
			writer.Write(frame.TranslateX);
			writer.Write(frame.TranslateY);
		}

		/// <summary>
		/// A sound is just an Int16 Index and a file name. ReadElementState keys it by that Index.
		/// </summary>
		static Sound ReadSound(BinaryReader reader)
		{
			return new Sound
			{
				Index = reader.ReadInt16(),
				File = reader.ReadString(),
			};
		}

		static void WriteSound(BinaryWriter writer, Sound sound)
		{
			writer.Write(sound.Index);
			writer.Write(sound.File ?? string.Empty);
		}
		
		/// <summary>
		/// Levels are not cached, so every call reads the asset again. The sections are read in the
		/// order WriteLevel writes them. Each element and drawing the level references is loaded
		/// from the cache or its own asset, then given the level's placement data.
		/// </summary>
		public Level LoadLevel(string file)
		{
			using (var stream = GetStream(file))
			{
				if (stream == null)
					throw new Exception(string.Format(CultureInfo.InvariantCulture, "Missing embedded resource \"{0}\"", file));

				using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
				using (var reader = new BinaryReader(gzip))
				{
					var level = new Level();
					level.Name = reader.ReadString();
					level.Width = reader.ReadSingleWithScale();
					level.Height = reader.ReadSingleWithScale();
					level.Music = reader.ReadString();

					for (int i = reader.ReadInt32(); i > 0; i--)
						level.Pencils.Add(reader.ReadString());

					for (int i = reader.ReadInt32(); i > 0; i--)
						level.Sprites.Add(ReadSprite(reader));

					for (int i = reader.ReadInt32(); i > 0; i--)
						level.CollisionBounds.Add(reader.ReadRectangleFWithScale());

					for (int i = reader.ReadInt32(); i > 0; i--)
						level.SpawnPoints.Add(reader.ReadRectangleFWithScale());

					for (int i = reader.ReadInt32(); i > 0; i--)
						level.OutOfBounds.Add(reader.ReadRectangleFWithScale());

					for (int i = reader.ReadInt32(); i > 0; i--)
						level.SoundsToLoad.Add(reader.ReadString());

                    for (int i = reader.ReadInt32(); i > 0; i--)
						level.TiledImagesToLoad.Add(reader.ReadString());

					// ReadElementForLevel may open and decompress a second asset. That uses its
					// own stream and reader, so this reader's position is not affected.
					for (int i = reader.ReadInt32(); i > 0; i--)
						level.Elements.Add(ReadElementForLevel(level, file, reader));

					// UI elements have the same layout as ordinary elements. Only the list they
					// are written to marks them, so UIElement is set here rather than read from
					// the stream.
					for (int i = reader.ReadInt32(); i > 0; i--)
					{
						var element = ReadElementForLevel(level, file, reader);
						element.UIElement = true;
						level.UIElements.Add(element);
					}

					for (int i = reader.ReadInt32(); i > 0; i--)
						level.Drawings.Add(ReadDrawingForLevel(level, file, reader));

					return level;
				}
			}
		}

		/// <summary>
		/// Writes the level in the section order LoadLevel reads. Elements and UI elements go
		/// through the same per-level writer, which stores only a reference and placement, not the
		/// full element definition.
		/// </summary>
		public void WriteLevel(BinaryWriter writer, Level level)
		{
			writer.Write(level.Name);
			writer.Write(level.Width);
			writer.Write(level.Height);
			writer.Write(level.Music ?? string.Empty);

			writer.Write(level.Pencils.Count);
			foreach (var pencil in level.Pencils)
				writer.Write(pencil);

			writer.Write(level.Sprites.Count);
			foreach (var sprite in level.Sprites)
				WriteSprite(writer, sprite);

			writer.Write(level.CollisionBounds.Count);
			foreach (var bound in level.CollisionBounds)
				writer.Write(bound);

			writer.Write(level.SpawnPoints.Count);
			foreach (var spawn in level.SpawnPoints)
				writer.Write(spawn);

			writer.Write(level.OutOfBounds.Count);
			foreach (var bound in level.OutOfBounds)
				writer.Write(bound);

			writer.Write(level.SoundsToLoad.Count);
			foreach (var s in level.SoundsToLoad)
				writer.Write(s);

            writer.Write(level.TiledImagesToLoad.Count);
            foreach (var s in level.TiledImagesToLoad)
                writer.Write(s);

			writer.Write(level.Elements.Count);
			foreach (var element in level.Elements)
				WriteElementForLevel(writer, element);

			writer.Write(level.UIElements.Count);
			foreach (var element in level.UIElements)
				WriteElementForLevel(writer, element);

			writer.Write(level.Drawings.Count);
			foreach (var drawing in level.Drawings)
				WriteDrawingForLevel(writer, drawing);
		}

		/// <summary>
		/// Writes a level's reference to an element: its name, bare file name, then the per-level
		/// overrides and path points. ReadElementForLevel reads these in the same order.
		/// </summary>
		static void WriteElementForLevel(BinaryWriter writer, Element element)
		{
			writer.Write(element.Name);
			writer.Write(Path.GetFileNameWithoutExtension(element.JSONFile ?? string.Empty));
			writer.Write(element.Type ?? string.Empty);
			writer.Write(element.StartState ?? string.Empty);
			writer.Write(element.Rotate);
			writer.Write(element.X.HasValue ? (short)(float)element.X : (short?) null);
			writer.Write(element.Y.HasValue ? (short)(float)element.Y : (short?) null);
			writer.Write(element.ScaleX);
			writer.Write(element.ScaleY);

			writer.Write(element.PathPoints.Count);
			foreach (var pathPoint in element.PathPoints)
				writer.Write(pathPoint);
		}

		/// <summary>
		/// Reads the per-level name and file first, since they come first in the stream. It builds
		/// the element from the cached definition or from the element's own asset, then overwrites
		/// it with the level's values.
		/// </summary>
		Element ReadElementForLevel(Level level, string file, BinaryReader reader)
		{
			var name = reader.ReadString();
			var elementFile = reader.ReadString();

			var element = new Element();

			Element cached;
			// A hit copies the shared definition into a new Element, so the per-level changes
			// below never reach the cache.
			if (_elementCache.TryGetValue(elementFile, out cached))
				cached.CopyTo(element);
			else
			{
				// When FromFile is set, the element asset is looked for next to the level file.
				// For example, level "Levels/one" with elementFile "tree" opens "Levels/tree.bin".
				using (var stream = GetStream(FromFile ? Path.Combine(Path.GetDirectoryName(file), elementFile) : elementFile))
				{
					if (stream == null)
						throw new Exception(string.Format(CultureInfo.InvariantCulture, "Missing embedded resource \"{0}\"", elementFile));

					using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
					using (var elementReader = new BinaryReader(gzip))
						LoadElement(elementReader, element);
				}
			}

			// These assignments come after loading because the definition carries its own Name and
			// JSONFile, which the level's values must replace.
			element.Name = name;
			element.JSONFile = elementFile;
			element.Type = reader.ReadString();
			element.StartState = reader.ReadString();
			element.Rotate = reader.ReadNullableSingle();
			element.X = reader.ReadNullableInt16WithScale();
			// StartX and StartY record the position as loaded, so they match X and Y right after
			// reading.
			element.StartX = element.X;
			element.Y = reader.ReadNullableInt16WithScale();
			element.StartY = element.Y;
			element.ScaleX = reader.ReadNullableSingle();
			element.ScaleY = reader.ReadNullableSingle();

			for (int i = reader.ReadInt32(); i > 0; i--)
				element.PathPoints.Add(reader.ReadPathPoint());

			return element;
		}

		/// <summary>
		/// Writes a level's reference to a drawing and its placement values. Unlike elements, it
		/// has no path points, and it ends with the UserDraw flag and the LoadFrom and SaveAs
		/// strings.
		/// </summary>
		static void WriteDrawingForLevel(BinaryWriter writer, Drawing drawing)
		{
			writer.Write(drawing.Name ?? string.Empty);
			writer.Write(Path.GetFileNameWithoutExtension(drawing.JSONFile ?? string.Empty));
			writer.Write(drawing.Type ?? string.Empty);
			writer.Write(drawing.InitialRotate);
			writer.Write(drawing.StartX);
			writer.Write(drawing.StartY);
			writer.Write(drawing.StartWidth);
			writer.Write(drawing.StartHeight);
			writer.Write(drawing.CollisionWidth);
			writer.Write(drawing.CollisionHeight);
			writer.Write(drawing.UserDraw);
			writer.Write(drawing.LoadFrom ?? string.Empty);
			writer.Write(drawing.SaveAs ?? string.Empty);
		}

		/// <summary>
		/// Follows the same steps as ReadElementForLevel: read the name and file, fill from
		/// _drawingCache or the drawing's own asset, then apply the level's placement.
		/// </summary>
		Drawing ReadDrawingForLevel(Level level, string file, BinaryReader reader)
		{
			var drawing = new Drawing();

			var name = reader.ReadString();
			var drawingFile = reader.ReadString();

			Drawing cached;
			// A cache miss goes through LoadDrawing, which also caches the definition. Later
			// references to the same drawing file in any level take this branch.
			if (_drawingCache.TryGetValue(drawingFile, out cached))
				cached.CopyTo(drawing);
			else
			{
				using (var stream = GetStream(FromFile ? Path.Combine(Path.GetDirectoryName(file), drawingFile) : drawingFile))
				{
					if (stream == null)
						throw new Exception(string.Format(CultureInfo.InvariantCulture, "Missing embedded resource \"{0}\"", drawingFile));

					using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
					using (var drawingReader = new BinaryReader(gzip))
						LoadDrawing(drawingReader, drawing);
				}
			}

			// The level's name and file replace what the definition set, so two placements of one
			// drawing can differ in name while sharing states.
			drawing.Name = name;
			drawing.JSONFile = drawingFile;
			drawing.Type = reader.ReadString();
			drawing.InitialRotate = reader.ReadNullableSingle();
			drawing.StartX = reader.ReadNullableSingleWithScale();
			drawing.StartY = reader.ReadNullableSingleWithScale();
			drawing.StartWidth = reader.ReadNullableSingleWithScale();
			drawing.StartHeight = reader.ReadNullableSingleWithScale();
			drawing.CollisionWidth = reader.ReadNullableSingleWithScale();
			drawing.CollisionHeight = reader.ReadNullableSingleWithScale();
			drawing.UserDraw = reader.ReadBoolean();
			drawing.LoadFrom = reader.ReadString();
			drawing.SaveAs = reader.ReadString();

			return drawing;
		}

		/// <summary>
		/// Reads a sprite sheet into tiles keyed by tile file name. Every tile rectangle and size
		/// is read as Int16 values.
		/// </summary>
		public SpriteSheet LoadSpriteSheet(string file)
		{
			using (var stream = GetStream(file))
			{
				if (stream == null)
					throw new Exception(string.Format(CultureInfo.InvariantCulture, "Missing embedded resource \"{0}\"", file));

				using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
				using (var reader = new BinaryReader(gzip))
				{
					var sheet = new SpriteSheet();
					sheet.File = reader.ReadString();

					var count = reader.ReadInt32();
					// Rectangle and Vector2 are structs in this framework, so each assignment to a
					// tile property copies the current values. Refilling the same locals on the
					// next pass does not change earlier tiles.
					Rectangle frame = new Rectangle(); // for re-use
					Rectangle spriteSourceSize = new Rectangle();
					Vector2 sourceSize = new Vector2();

					for (int i = 0; i < count; i++)
					{
						SpriteTile tile = new SpriteTile();
						tile.File = reader.ReadString();
						tile.Trimmed = reader.ReadBoolean();
						frame.X = reader.ReadInt16();
						frame.Y = reader.ReadInt16();
						frame.Width = reader.ReadInt16();
						frame.Height = reader.ReadInt16();
						tile.Frame = frame;
						spriteSourceSize.X = reader.ReadInt16();
						spriteSourceSize.Y = reader.ReadInt16();
						spriteSourceSize.Width = reader.ReadInt16();
						spriteSourceSize.Height = reader.ReadInt16();
						tile.SpriteSourceSize = spriteSourceSize;
						sourceSize.X = reader.ReadInt16();
						sourceSize.Y = reader.ReadInt16();
						tile.SourceSize = sourceSize;
						tile.Sheet = reader.ReadString();

						// Tiles are keyed by name. A repeated name replaces the earlier tile, so
						// the dictionary can hold fewer entries than count.
						sheet.Tiles[tile.File] = tile;
					}

					return sheet;
				}
			}
		}

		/// <summary>
		/// Writes tiles in the same field order LoadSpriteSheet reads them. Tiles.Count comes
		/// first, then the values; the dictionary keys are not written.
		/// </summary>
		public void WriteSpriteSheet(BinaryWriter writer, SpriteSheet spriteSheet)
		{
			writer.Write(spriteSheet.File ?? string.Empty);
			writer.Write(spriteSheet.Tiles.Count);
			foreach (var tile in spriteSheet.Tiles.Values)
			{
				writer.Write(tile.File);
				writer.Write(tile.Trimmed);
				writer.Write((short)tile.Frame.X);
				writer.Write((short)tile.Frame.Y);
				writer.Write((short)tile.Frame.Width);
				writer.Write((short)tile.Frame.Height);
				writer.Write((short)tile.SpriteSourceSize.X);
				writer.Write((short)tile.SpriteSourceSize.Y);
				writer.Write((short)tile.SpriteSourceSize.Width);
				writer.Write((short)tile.SpriteSourceSize.Height);
				// SourceSize is a Vector2, so its float components are truncated to short when
				// written. For example, 31.5 becomes 31.
				writer.Write((short)tile.SourceSize.X);
				writer.Write((short)tile.SourceSize.Y);
				writer.Write(tile.Sheet);
			}
		}

		/// <summary>
		/// Appends ".bin" to the given name and opens it from the platform asset store through
		/// Game.Activity.Assets. Every loader in this class reads through it.
		/// </summary>
		Stream GetStream(string file)
		{
			return Game.Activity.Assets.Open(file + ".bin");
		}

	}
}
