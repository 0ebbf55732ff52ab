using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

using CalroZo.Sdk.Dat;

namespace CalroZo.Trove.Viewer
{
	/// <summary>
	/// A font the game itself draws with: its glyph metrics plus the
	/// texture holding the glyph images.
	/// </summary>
	/// <remarks>
	/// The glyph shapes are read from the texture's alpha channel, so a glyph
	/// can be laid in any colour.
	/// </remarks>
	internal sealed class GameFont
	{
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("Trove-GameFont");

		private sealed class Glyph
		{
			public Int32 Width;
			public Int32 Height;
			/// <summary>
			/// Signed, read from a single byte, so in the range -128 to 127; a negative value pulls
			/// the ink left.
			/// </summary>
			public Int32 Before;   //	pen advance applied before the ink
			public Int32 After;    //	and after it
			public Int32 Top;      //	from the line's top edge
			public Int32 AtlasX;
			public Int32 AtlasY;
		}

		private readonly Dictionary<Char, Glyph> _glyphs;
		private readonly Bitmap _atlas;
		private readonly Glyph _fallback;

		private readonly Dictionary<Int32, ImageAttributes> _tints =
			new();

		private GameFont(Int32 maxHeight, Int32 baseline, Dictionary<Char, Glyph> glyphs, Bitmap atlas)
		{
			MaxHeight = maxHeight;
			Baseline = baseline;
			_glyphs = glyphs;
			_atlas = atlas;
			// _fallback stays null when the font has no '?', and then unknown characters are
			// skipped with zero width.
			_glyphs.TryGetValue('?', out _fallback);
		}

		/// <summary>Line height in pixels.</summary>
		public Int32 MaxHeight { get; }

		/// <summary>
		/// The baseline value read from the end of the font record.
		/// </summary>
		public Int32 Baseline { get; }

		public Single MeasureWidth(String text)
		{
			var width = 0;
			var source = text ?? System.String.Empty;
			for (var index = 0; index < source.Length; index++)
			{
				var glyph = Find(source[index]);
				if (glyph != null)
				{
					// The advance is Before + Width + After; for example 1 + 6 + 1 moves the pen 8
					// pixels.
					width += glyph.Before + glyph.Width + glyph.After;
				}
			}
			return width;
		}

		/// <summary>
		/// The inked extent of a line: its advance less the trailing side
		/// bearing the final glyph carries.
		/// </summary>
		public Single MeasureInkWidth(String text)
		{
			if (System.String.IsNullOrEmpty(text))
			{
				return 0F;
			}
			var last = Find(text[text.Length - 1]);
			// Only the last glyph's trailing bearing is dropped: "ab" with a.After 1 and b.After 2
			// measures its full advance less 2.
			return MeasureWidth(text) - (last != null ? last.After : 0);
		}

		public void Draw(Graphics graphics, String text, Single x, Single y, Color color)
		{
			if (System.String.IsNullOrEmpty(text))
			{
				return;
			}

			var previous = graphics.Save();
			try
			{
				// Nearest-neighbour sampling with a half-pixel offset keeps each atlas texel on a
				// whole screen pixel, so glyphs are not blurred.
				graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
				graphics.PixelOffsetMode = PixelOffsetMode.Half;

				var attributes = TintFor(color);
				// The pen is rounded once to a whole pixel and then only moves by integer
				// advances, so glyph spacing matches MeasureWidth.
				var pen = (Int32) System.Math.Round(x);
				var top = (Int32) System.Math.Round(y);
				foreach (var character in text)
				{
					var glyph = Find(character);
					if (glyph == null)
					{
						continue;
					}
					if (glyph.Width > 0 && glyph.Height > 0)
					{
						var destination = new Rectangle(
							pen + glyph.Before,
							top + glyph.Top,
							glyph.Width,
							glyph.Height);
						graphics.DrawImage(
							_atlas,
							destination,
							glyph.AtlasX,
							glyph.AtlasY,
							glyph.Width,
							glyph.Height,
							GraphicsUnit.Pixel,
							attributes);
					}
					// Zero-size glyphs, such as space, still advance the pen.
					pen += glyph.Before + glyph.Width + glyph.After;
				}
			}
			finally
			{
				graphics.Restore(previous);
			}
		}

		/// <summary>
		/// The glyph for a character, or the font's own '?' glyph for one it
		/// has none for.
		/// </summary>
		private Glyph Find(Char character)
		{
			// A single character is looked up at a time, so characters outside the basic plane,
			// stored as surrogate pairs, resolve to the fallback.
			return _glyphs.TryGetValue(character, out var glyph) ? glyph : _fallback;
		}

		//	Scale the texture's alpha by the requested colour's alpha and
		//	paint the requested colour's RGB.
		private ImageAttributes TintFor(Color color)
		{
			// Cached per ARGB value and never evicted; each distinct colour keeps its
			// ImageAttributes for the life of the font.
			var key = color.ToArgb();
			if (_tints.TryGetValue(key, out var cached))
			{
				return cached;
			}

			var attributes = new ImageAttributes();
			attributes.SetColorMatrix(new ColorMatrix(new[]
			{
				new Single[] { 0, 0, 0, 0, 0 },
				new Single[] { 0, 0, 0, 0, 0 },
				new Single[] { 0, 0, 0, 0, 0 },
				new Single[] { 0, 0, 0, color.A / 255F, 0 },
				new Single[] { color.R / 255F, color.G / 255F, color.B / 255F, 0, 1 }
			}));
			_tints[key] = attributes;
			return attributes;
		}

		/// <param name="generalDat">The opened <c>client_general.dat</c> archive.</param>
		public static GameFont Load(IDatFile generalDat, UInt32 fontId)
		{
			var record = generalDat.GetFileContents(fontId);
			// 28 bytes is the 16-byte header plus the 12-byte tail, the least a record with no
			// glyphs could be.
			if (record == null || record.Length < 28)
			{
				throw new InvalidDataException($"Font record 0x{fontId:X8} is missing or truncated.");
			}

			var maxHeight = System.BitConverter.ToInt32(record, 4);
			var glyphCount = System.BitConverter.ToInt32(record, 12);

			//	The metric table is a fixed 16 bytes plus glyphCount entries of
			//	11 bytes, and the record ends with a 12-byte tail - checked
			//	before reading so a corrupt one cannot read past the end.
			if (glyphCount <= 0 || (16 + glyphCount * 11 + 12) > record.Length)
			{
				throw new InvalidDataException($"Font record 0x{fontId:X8} has an implausible glyph count {glyphCount}.");
			}

			var glyphs = new Dictionary<Char, Glyph>(glyphCount);
			for (var index = 0; index < glyphCount; index++)
			{
				var offset = 16 + (index * 11);
				var glyph = new Glyph
				{
					Width = record[offset],
					Height = record[offset + 1],
					Before = (SByte) record[offset + 2],
					After = (SByte) record[offset + 3],
					Top = (SByte) record[offset + 4],
					AtlasX = System.BitConverter.ToUInt16(record, offset + 7),
					AtlasY = System.BitConverter.ToUInt16(record, offset + 9)
				};
				// A later duplicate code replaces an earlier glyph in the dictionary.
				glyphs[(Char) System.BitConverter.ToUInt16(record, offset + 5)] = glyph;
			}

			var tail = record.Length - 12;
			var ascent = System.BitConverter.ToInt32(record, tail);
			var textureReference = System.BitConverter.ToUInt32(record, tail + 4);

			// Depends on GameArtSource opening the exporter; when it is null this throws, and
			// GameFonts falls back.
			var pngBytes = GameArtSource.Exporter?.GetPngImageBytes(textureReference);
			if (pngBytes == null || pngBytes.Length == 0)
			{
				throw new InvalidDataException($"Glyph texture 0x{textureReference:X8} for font 0x{fontId:X8} could not be read.");
			}

			using var stream = new MemoryStream(pngBytes);
			using var source = Image.FromStream(stream);
			// Copied out so the atlas outlives the stream and the decoded image that are disposed
			// here.
			var atlas = new Bitmap(source);

			_log.Debug($"Loaded game font 0x{fontId:X8}: {glyphCount} glyphs, {maxHeight}px, texture 0x{textureReference:X8}");

			return new GameFont(maxHeight, ascent, glyphs, atlas);
		}
	}

	/// <summary>
	/// The hover fonts, read from the game's general archive.
	/// </summary>
	internal static class GameFonts
	{
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("Trove-GameFonts");
		private static readonly Object _lock = new();

		private static Boolean _attempted;
		private static GameFont _body;
		private static GameFont _effect;
		private static GameFont _heading;
		private static GameFont _badge;

		private const UInt32 BodyFontId = 0x42000069;
		private const UInt32 EffectFontId = 0x4200006C;
		private const UInt32 HeadingFontId = 0x4200006D;
		private const UInt32 BadgeFontId = 0x4200006A;

		/// <summary>
		/// These may return null, both when the game is absent and after any load failure; callers
		/// must fall back.
		/// </summary>
		public static GameFont Body { get { EnsureLoaded(); return _body; } }
		public static GameFont Effect { get { EnsureLoaded(); return _effect; } }
		public static GameFont Heading { get { EnsureLoaded(); return _heading; } }
		public static GameFont Badge { get { EnsureLoaded(); return _badge; } }

		private static void EnsureLoaded()
		{
			if (_attempted)
			{
				return;
			}
			lock (_lock)
			{
				if (_attempted)
				{
					return;
				}
				try
				{
					var install = GameArtSource.InstallPath;
					if (install == null)
					{
						// Returns inside the try, so the finally still sets _attempted. A game
						// path that appears later is not picked up by the fonts.
						return;
					}

					var dat = CalroZo.Sdk.Dat.DatFactory.LoadDatFile(System.IO.Path.Combine(install, "client_general.dat"));

					_body = GameFont.Load(dat, BodyFontId);
					_effect = GameFont.Load(dat, EffectFontId);
					_heading = GameFont.Load(dat, HeadingFontId);
					_badge = GameFont.Load(dat, BadgeFontId);
				}
				catch (System.Exception ex)
				{
					_log.Warn("The game's UI fonts are unavailable; item hovers use the fallback font.", ex);
					// All four are cleared together, so callers never see a mix of game fonts and
					// fallback fonts.
					_body = null;
					_effect = null;
					_heading = null;
					_badge = null;
				}
				finally
				{
					_attempted = true;
				}
			}
		}
	}
}
