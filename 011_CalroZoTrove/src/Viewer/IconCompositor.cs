using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

using CalroZo.Sdk.Exporters;

namespace CalroZo.Trove.Viewer
{
	/// <summary>
	/// Composes an item icon from its layer recipe.
	/// </summary>
	/// <remarks>
	/// An icon is several textures from the game's art alpha-composited over
	/// each other at the size of the first layer that could be read.
	/// </remarks>
	internal static class IconCompositor
	{
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("Trove-IconCompositor");

		/// <summary>
		/// Returns a PNG of the layers alpha-composited bottom-up, or <c>null</c>
		/// when nothing could be composed.
		/// </summary>
		public static Byte[] ComposePng(IReadOnlyList<UInt32> layers, Boolean faded)
		{
			if (layers == null || layers.Count == 0)
			{
				return null;
			}

			var exporter = GameArtSource.Exporter;
			if (exporter == null)
			{
				return null;
			}

			Bitmap composed = null;
			try
			{
				//	One layer loaded at a time rather than holding the whole
				//	recipe in memory.
				foreach (var recipeImageId in layers)
				{
					// An unreadable layer is skipped, so the first readable one sets the canvas
					// size.
					var layer = LoadLayer(exporter, recipeImageId);
					if (layer == null)
					{
						continue;
					}
					if (composed == null)
					{
						// The first layer becomes the canvas itself; it is owned by composed from
						// here on and is released in the finally.
						composed = layer;
						continue;
					}
					using (layer)
					using (var graphics = Graphics.FromImage(composed))
					{
						// Later layers are stretched to the canvas size, so a layer of a different
						// size is scaled, not placed at its own size.
						graphics.DrawImage(layer, 0, 0, composed.Width, composed.Height);
					}
				}
				if (composed == null)
				{
					return null;
				}

				if (faded)
				{
					var washed = Desaturate(composed);
					// Desaturate may return the same instance, for an indexed bitmap, and that
					// must not be disposed here.
					if (!ReferenceEquals(washed, composed))
					{
						composed.Dispose();
						composed = washed;
					}
				}

				using var output = new MemoryStream();
				composed.Save(output, System.Drawing.Imaging.ImageFormat.Png);
				return output.ToArray();
			}
			catch (Exception ex)
			{
				_log.Warn($"Could not compose an icon from {layers.Count} layer(s).", ex);
				return null;
			}
			finally
			{
				composed?.Dispose();
			}
		}

		/// <summary>
		/// A missing layer is skipped rather than failing the whole icon.
		/// </summary>
		private static Bitmap LoadLayer(IImageExporter exporter, UInt32 imageId)
		{
			try
			{
				var bytes = exporter.GetPngImageBytes(imageId);
				if (bytes == null || bytes.Length == 0)
				{
					return null;
				}
				using var stream = new MemoryStream(bytes);
				using var source = Image.FromStream(stream);
				return new Bitmap(source);
			}
			catch (Exception ex)
			{
				_log.Debug($"Could not read icon layer 0x{imageId:X8}", ex);
				return null;
			}
		}

		/// <summary>
		/// A grey copy of the bitmap, changing only pixels that are not fully
		/// transparent.
		/// </summary>
		private static Bitmap Desaturate(Bitmap original)
		{
			//	An indexed bitmap is returned as it is.
			if ((original.PixelFormat & PixelFormat.Indexed) == PixelFormat.Indexed)
			{
				return original;
			}

			var washed = (Bitmap) original.Clone();
			var rectangle = new Rectangle(0, 0, washed.Width, washed.Height);
			var data = washed.LockBits(rectangle, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			try
			{
				// Assumes the stride is exactly Width * 4, which holds for 32bpp ARGB because its
				// rows need no padding.
				var length = washed.Width * washed.Height * 4;
				var pixels = new Byte[length];
				Marshal.Copy(data.Scan0, pixels, 0, length);

				//	The brightest of the three colour components becomes the grey.
				for (var index = 0; index < pixels.Length; index += 4)
				{
					// Fully transparent pixels keep their hidden colour bytes.
					if (pixels[index + 3] == 0)
					{
						continue;
					}
					// Example: B=40, G=200, R=90 becomes 200 in all three channels, which lightens
					// the icon rather than averaging it.
					var grey = System.Math.Max(System.Math.Max(pixels[index], pixels[index + 1]), pixels[index + 2]);
					pixels[index] = grey;
					pixels[index + 1] = grey;
					pixels[index + 2] = grey;
				}

				Marshal.Copy(pixels, 0, data.Scan0, length);
			}
			finally
			{
				washed.UnlockBits(data);
			}
			return washed;
		}
	}
}
