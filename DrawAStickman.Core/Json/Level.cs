/*
 * Holds one level's data: its name, music, size and an optional level-select start point. It also
 * holds lists of pencils, collision, out-of-bounds and spawn rectangles, sprites, elements, UI
 * elements, drawings, and sound and tiled-image names. Each list property creates an empty list on
 * first read when its field is null, so callers can read and append without null checks. ToString
 * builds a multi-line text dump of part of this data.
 */
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Json
{
	public class Level
	{
		private List<string> _pencils;
		private List<RectangleF> _collisionBounds;
		private List<Sprite> _sprites;
		private List<Element> _elements;
		private List<Element> _uiElements;
		private List<Drawing> _drawings;
		private List<string> _soundsToLoad;
		private List<string> _tiledImagesToLoad;
		private List<RectangleF> _outOfBounds;
		private List<RectangleF> _spawnPoints;

		public string Name;
		public string Music;
		public float Height;
		public float Width;
		public Vector2? LevelSelectStart;

		/// <summary>
		/// Reading this never returns null. Assigning null only clears the field, and the next read
		/// recreates it as an empty list.
		/// </summary>
		public List<string> Pencils 
		{ 
			get { return _pencils ?? (_pencils = new List<string>()); }
			set { _pencils = value; }
		}

		public List<RectangleF> CollisionBounds 
		{ 
			get { return _collisionBounds ?? (_collisionBounds = new List<RectangleF>()); }
			set { _collisionBounds = value; }
		}

		public List<RectangleF> OutOfBounds 
		{ 
			get { return _outOfBounds ?? (_outOfBounds = new List<RectangleF>()); }
			set { _outOfBounds = value; }
		}

		public List<RectangleF> SpawnPoints 
		{ 
			get { return _spawnPoints ?? (_spawnPoints = new List<RectangleF>()); }
			set { _spawnPoints = value; }
		}

		public List<Sprite> Sprites 
		{ 
			get { return _sprites ?? (_sprites = new List<Sprite>()); }
			set { _sprites = value; }
		}

		public List<Element> Elements 
		{ 
			get { return _elements ?? (_elements = new List<Element>()); }
			set { _elements = value; }
		}

		public List<Element> UIElements 
		{ 
			get { return _uiElements ?? (_uiElements = new List<Element>()); }
			set { _uiElements = value; }
		}

		public List<Drawing> Drawings 
		{ 
			get { return _drawings ?? (_drawings = new List<Drawing>()); }
			set { _drawings = value; }
		}

		public List<string> SoundsToLoad 
		{ 
			get { return _soundsToLoad ?? (_soundsToLoad = new List<string>()); }
			set { _soundsToLoad = value; }
		}

		public List<string> TiledImagesToLoad 
		{ 
			get { return _tiledImagesToLoad ?? (_tiledImagesToLoad = new List<string>()); }
			set { _tiledImagesToLoad = value; }
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder ();
			sb.AppendLine ("[Level]");
			sb.Append ("Name: ");
			sb.AppendLine (Name);
			sb.Append ("Music: ");
			sb.AppendLine (Music);

			sb.Append ("Width: ");
			// Numbers use the invariant culture, so the decimal separator is '.' whatever the
			// device locale.
			sb.AppendLine (Width.ToString (System.Globalization.CultureInfo.InvariantCulture));

			sb.Append ("Height: ");
			sb.AppendLine (Height.ToString (System.Globalization.CultureInfo.InvariantCulture));

			// Collision bounds, pencils and drawings print only when non-empty, but the sprite,
			// element and UI element headers always appear. Reading the properties here also
			// creates any null lists as a side effect.
			if (CollisionBounds.Count > 0) {
				sb.AppendLine ("Collision Bounds: ");
				foreach (var bound in CollisionBounds) {
					sb.AppendLine (bound.ToString ());
				}
			}

			if (Pencils.Count > 0) {
				sb.Append ("Pencils: ");
				foreach (var pencil in Pencils) {
					sb.Append (pencil);
					// Every pencil is followed by ", ", so pencils "a" and "b" print as "Pencils:
					// a, b, ".
					sb.Append (", ");
				}
				sb.AppendLine ();
			}
				
			sb.AppendLine ("Sprites: ");
			foreach (var sprite in Sprites) {
				sb.AppendLine (sprite.ToString ());
			}

			sb.AppendLine ("Elements: ");
			foreach (var element in Elements) {
				sb.AppendLine (element.ToString ());
			}

			if (Drawings.Count > 0) {
				sb.AppendLine ("Drawing: ");
				foreach (var drawing in Drawings) {
					sb.AppendLine (drawing.ToString ());
				}
			}

			sb.AppendLine ("UI Elements: ");
			foreach (var element in UIElements) {
				sb.AppendLine (element.ToString ());
			}

			return sb.ToString ();
		}
	}
}
