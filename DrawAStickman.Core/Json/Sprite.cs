/*
 * Describes one drawable sprite: position, size, rotation, alpha, flips, alignment and z-order. It
 * also holds optional text with font size, color and alignment, culture flags, a click state and
 * an int-keyed frame table. Clone returns a new Sprite with the same field values, but its Frames
 * dictionary is the same object as the source's, so editing frames through either one affects
 * both. ToString always prints the core fields and prints most optional ones only when they are
 * set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core.Json
{
	public class Sprite
	{
		private Dictionary<int, Frame> _frames;

		public bool IsTiled = false;
		public float Rotate = 0f;
		/// <summary>
		/// 255 is the byte maximum, the default for every new sprite unless overwritten.
		/// </summary>
		public byte Alpha = 255;
		public float X;
		public float Y;
		public float Width;
		public float Height;
		public string Type;
		public string Name;
		public short ZIndex;
		public bool FlipHorizontal = false;
		public bool FlipVertical = false;
		public VerticalAlignment VerticalAlignment = VerticalAlignment.None;
		public HorizontalAlignment HorizontalAlignment = HorizontalAlignment.None;
		public bool MouseDownClick = false;
		/// <summary>
		/// Starts as a new GlobalEvent, so ToString can read ClickState.Name on a default sprite
		/// without a null check.
		/// </summary>
		public GlobalEvent ClickState = new GlobalEvent();
		public FontSize? FontSize;
		public string Text;
		public Color? TextColor;
		public HorizontalAlignment? TextAlignment;
		/// <summary>
		/// 0 by default; ToString prints MaxFrame only when it is above 0.
		/// </summary>
		public short MaxFrame = 0;

		public bool EnglishOnly;
		public bool ChineseOnly;
		public bool ForeignOnly;
		public bool HasCulture = false;

		public bool Tintable = false;

		/// <summary>
		/// Created empty on first read when null, so callers never see a null dictionary from this
		/// getter.
		/// </summary>
		public Dictionary<int, Frame> Frames
		{ 
			get { return _frames ?? (_frames = new Dictionary<int, Frame>()); }
			set { _frames = value; }
		}

		public Sprite Clone ()
		{
			// Reading this.Frames for the clone also creates an empty dictionary on the source if
			// it had none, and both sprites then share that one instance.
			var sprite = new Sprite {
				IsTiled = this.IsTiled,
				Rotate = this.Rotate,
				Alpha = this.Alpha,
				X = this.X,
				Y = this.Y,
				Width = this.Width,
				Height = this.Height,
				Type = this.Type,
				Name = this.Name,
				ZIndex = this.ZIndex,
				FlipHorizontal = this.FlipHorizontal,
				FlipVertical = this.FlipVertical,
				VerticalAlignment = this.VerticalAlignment,
				HorizontalAlignment = this.HorizontalAlignment,
				ClickState = this.ClickState,
				FontSize = this.FontSize,
				Text = this.Text,
				TextColor = this.TextColor,
				TextAlignment = this.TextAlignment,
				MaxFrame = this.MaxFrame,
				MouseDownClick = this.MouseDownClick,
				EnglishOnly = this.EnglishOnly,
				ChineseOnly = this.ChineseOnly,
				ForeignOnly = this.ForeignOnly,
				HasCulture = this.HasCulture,
				Tintable = this.Tintable,

				// Do not deep clone. these are read-only.
				Frames = this.Frames
			};

			return sprite;
		}

		public override string ToString ()
		{
			StringBuilder sb = new StringBuilder ();
			sb.AppendLine ("[Sprite]");

			if (!string.IsNullOrEmpty (Type)) {
				sb.Append ("Type: ");
				sb.AppendLine (Type);
			}
			if (!string.IsNullOrEmpty (Name)) {
				sb.Append ("Name: ");
				sb.AppendLine (Name);
			}
			if (!string.IsNullOrEmpty (Text)) {
				sb.Append ("Text: ");
				sb.AppendLine (Text);
			}

			sb.Append ("Tile: ");
			// The tiled flag is always printed here, and printed a second time further down when
			// it is true.
			sb.AppendLine (IsTiled.ToString ());
			sb.Append ("Rotate: ");
			sb.AppendLine (Rotate.ToString (System.Globalization.CultureInfo.InvariantCulture));
			sb.Append ("Alpha: ");
			sb.AppendLine (Alpha.ToString (System.Globalization.CultureInfo.InvariantCulture));
			sb.Append ("X: ");
			sb.AppendLine (X.ToString (System.Globalization.CultureInfo.InvariantCulture));
			sb.Append ("Y: ");
			sb.AppendLine (Y.ToString (System.Globalization.CultureInfo.InvariantCulture));
			sb.Append ("Width: ");
			sb.AppendLine (Width.ToString (System.Globalization.CultureInfo.InvariantCulture));
			sb.Append ("Height: ");
			sb.AppendLine (Height.ToString (System.Globalization.CultureInfo.InvariantCulture));

			sb.Append ("ZIndex: ");
			sb.AppendLine (ZIndex.ToString (System.Globalization.CultureInfo.InvariantCulture));

			if (FlipHorizontal) {
				sb.Append ("FlipHorizontal: ");
				sb.AppendLine (FlipHorizontal.ToString ());
			}
			if (FlipVertical) {
				sb.Append ("FlipVertical: ");
				sb.AppendLine (FlipVertical.ToString ());
			}

			sb.Append ("HorizontalAlignment: ");
			sb.AppendLine (this.HorizontalAlignment.ToString ());

			sb.Append ("VerticalAlignment: ");
			sb.AppendLine (this.VerticalAlignment.ToString ());

			if (IsTiled) {
				sb.Append ("Tile: ");
				sb.AppendLine (IsTiled.ToString ());
			}

			// ClickState is printed only when its Name is non-empty, so the default empty event is
			// skipped.
			if (!string.IsNullOrEmpty (ClickState.Name)) {
				sb.Append ("ClickState: ");
				sb.AppendLine (ClickState.ToString ());
			}

			if (this.FontSize.HasValue) {
				sb.Append ("FontSize: ");
				sb.AppendLine (this.FontSize.Value.ToString ());
			}

			if (this.TextColor.HasValue) {
				sb.Append ("TextColor: ");
				sb.AppendLine (this.TextColor.Value.ToString());
			}

			if (this.TextAlignment.HasValue) {
				sb.Append ("TextAlignment: ");
				// ToString on the nullable prints the underlying alignment value, since HasValue
				// was checked first.
				sb.AppendLine (this.TextAlignment.ToString ());
			}

			if (MaxFrame > 0) {
				sb.Append ("MaxFrame: ");
				sb.AppendLine (MaxFrame.ToString (System.Globalization.CultureInfo.InvariantCulture));
			}

			sb.AppendLine ("Frames: ");
			// Each entry prints in KeyValuePair form, "[key, value]", with the value's own
			// ToString.
			foreach (KeyValuePair<int, Frame> frame in Frames) {
				sb.AppendLine (frame.ToString ());
			}

			return sb.ToString ();;
		}
	}
}
