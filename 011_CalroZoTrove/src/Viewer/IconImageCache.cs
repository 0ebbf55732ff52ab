using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Reflection;

using CalroZo.Trove.Common.Models;

namespace CalroZo.Trove.Viewer
{
	/// <summary>
	/// Resolves each item's icon to a decoded image once and shares it with
	/// every panel that needs it.
	/// </summary>
	internal static class IconImageCache
	{
		/// <summary>
		/// This item skips layer composition and always shows the embedded platinum image, which
		/// may be null if the resource is missing.
		/// </summary>
		private const UInt32 PlatinumWeenieId = 2030045485u;

		/// <summary>
		/// A sentinel cached for payloads that failed to decode, so they do not
		/// trigger a fresh decode attempt on every paint.
		/// </summary>
		private static readonly Image _failed = new Bitmap(1, 1);
		/// <summary>
		/// Layer keys, which are 64 hex characters, and base64 payloads share this one dictionary;
		/// entries are never evicted.
		/// </summary>
		private static readonly ConcurrentDictionary<String, Image> _byKey = new();
		private static readonly Lazy<Image> _platinum = new(() => LoadEmbedded("platinum.png"));

		private static Int32 _failuresGeneration;

		public static Image Platinum => _platinum.Value;

		/// <summary>
		/// The item's art, composed on demand and cached by the layer recipe it
		/// asks for - see <see cref="IconStore.KeyFor"/>.
		/// </summary>
		/// <remarks>
		/// The inline <c>iconSource</c> stays as a fallback for an output that
		/// still carries art.
		/// </remarks>
		public static Image Resolve(Item item)
		{
			if (item == null)
			{
				return null;
			}
			if (item.WeenieId == PlatinumWeenieId)
			{
				return _platinum.Value;
			}

			if (item.HasIconLayers)
			{
				//	An item without effects data is drawn washed out.
				var faded = item.Effects == null;
				var key = IconStore.KeyFor(item.IconLayers, faded);
				if (key != null)
				{
					// GetOrAdd may run Build more than once on a race. Only one result is kept,
					// and IconStore.Write skips existing files.
					var image = _byKey.GetOrAdd(key,
						_ => Build(item, key, faded) ?? _failed);

					//	Failures are remembered so a missing source is not
					//	retried on every repaint. Once the game art source has
					//	been opened anew, the remembered failures get one more
					//	attempt each.
					if (image == _failed && GameArtSource.Exporter != null
						&& _failuresGeneration != GameArtSource.Generation)
					{
						// Not atomic across threads; at worst a failure sweep happens twice, which
						// does no harm.
						_failuresGeneration = GameArtSource.Generation;
						ForgetFailures();
						image = _byKey.GetOrAdd(key,
							_ => Build(item, key, faded) ?? _failed);
					}

					if (image != _failed)
					{
						return image;
					}
				}
			}

			// Reached for items without layers, and for layered items whose art failed to build.
			return ResolveLegacyInline(item);
		}

		/// <summary>
		/// Drops every remembered failure so it is tried again; resolved images
		/// stay cached.
		/// </summary>
		private static void ForgetFailures()
		{
			foreach (var pair in _byKey)
			{
				if (pair.Value == _failed)
				{
					_byKey.TryRemove(pair.Key, out _);
				}
			}
		}

		/// <summary>
		/// Returns the cached or freshly composed icon, or <c>null</c> when no
		/// layer drew.
		/// </summary>
		private static Image Build(Item item, String key, Boolean faded)
		{
			// The disk cache is checked before composing, so icons show even when the game art is
			// missing now but was present earlier.
			var png = IconStore.Read(key);
			if (png != null)
			{
				return FromBytes(png);
			}
			png = IconCompositor.ComposePng(item.IconLayers, faded);

			// A null from ComposePng is never written, so a failure is remembered only in memory
			// and can be retried.
			if (png !=  null)
			{
				IconStore.Write(key, png);
				return FromBytes(png);
			}
			return null;
		}

		/// <summary>
		/// The inline <c>iconSource</c> path, kept for an output that still
		/// carries art.
		/// </summary>
		private static Image ResolveLegacyInline(Item item)
		{
			var source = item?.IconSource;
			if (String.IsNullOrEmpty(source))
			{
				return null;
			}

			// The payload string itself is the key, so the same art inlined in many items decodes
			// once.
			var image = _byKey.GetOrAdd(source, _ => DecodeBase64(source) ?? _failed);
			return image != _failed ? image : null;
		}

		/// <summary>
		/// Decodes a payload that is either a bare base64 PNG or a
		/// <c>data:</c> URL.
		/// </summary>
		public static Image FromBase64(String payload)
		{
			if (String.IsNullOrEmpty(payload))
			{
				return null;
			}

			var image = _byKey.GetOrAdd(payload, _ => DecodeBase64(payload) ?? _failed);
			return image != _failed ? image : null;
		}

		private static Image DecodeBase64(String source)
		{
			if (!IconStore.TryDecodeBase64Payload(source, out var bytes))
			{
				return null;
			}
			return FromBytes(bytes);
		}

		private static Image FromBytes(Byte[] bytes)
		{
			try
			{
				using var stream = new MemoryStream(bytes);
				using var original = Image.FromStream(stream);
				//	Copy out of the stream-backed image: GDI+ reads the source
				//	stream lazily and would otherwise fail to draw the result
				//	after the using scope closes the stream.
				return new Bitmap(original);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Loads a bitmap shipped as an embedded resource, if present. Copied
		/// out of the resource stream for the same reason as in FromBytes.
		/// </summary>
		private static Image LoadEmbedded(String fileName)
		{
			try
			{
				var assembly = Assembly.GetExecutingAssembly();
				var name = Array.Find(assembly.GetManifestResourceNames(),
					candidate => candidate.EndsWith(fileName, StringComparison.OrdinalIgnoreCase));
				if (name == null)
				{
					return null;
				}

				using var stream = assembly.GetManifestResourceStream(name);
				if (stream == null)
				{
					return null;
				}
				using var original = Image.FromStream(stream);
				return new Bitmap(original);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
