using System.Collections.Concurrent;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CalroZo.Trove.Viewer
{
	/// <summary>
	/// Composed icons kept on disk as PNG files under a key derived from the
	/// layer recipe.
	/// </summary>
	internal static class IconStore
	{
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("Trove-IconStore");

		private const String IconFolderName = "icons";

		/// <summary>
		/// Keys known to be on disk, so a repeat Write skips the file-system check.
		/// </summary>
		private static readonly System.Collections.Concurrent.ConcurrentDictionary<String, Boolean> _present =
			new();


		/// <summary>The folder recipes are cached in, once prepared.</summary>
		private static String _iconFolder;

		/// <summary>
		/// Prepares the recipe cache under <paramref name="dataRoot"/>.
		/// </summary>
		public static void Initialize(String dataRoot)
		{
			if (String.IsNullOrWhiteSpace(dataRoot))
			{
				return;
			}

			var folder = System.IO.Path.Combine(dataRoot, IconFolderName);
			try
			{
				System.IO.Directory.CreateDirectory(folder);
				_iconFolder = folder;
				// Cleared because presence recorded for an earlier folder says nothing about the
				// new one.
				_present.Clear();
				_log.Info("Icon cache ready at " + folder);
			}
			catch (Exception ex)
			{
				_log.Warn($"Could not prepare the icon cache at {folder}; icons will be composed every time.", ex);
			}
		}

		/// <summary>
		/// The cache key for a recipe, or <c>null</c> when there is none to key
		/// by - an item without art at all.
		/// </summary>
		/// <remarks>
		/// The <c>n/f</c> tail keeps faded and normal composites of the same
		/// layers apart. The key is the SHA-256 of the joined recipe, so the
		/// file name is a fixed 64 characters however long the recipe is.
		/// </remarks>
		public static String KeyFor(IReadOnlyList<UInt32> layers, Boolean faded)
		{
			if (layers == null || layers.Count == 0)
			{
				return null;
			}

			// Each layer gives 8 hex digits and a dot, which is 9 characters, plus the tail.
			var builder = new StringBuilder(layers.Count * 9 + 2);
			foreach (var layer in layers)
			{
				// Example: layers 0x06001234 and 0x0600ABCD, not faded, join as
				// "06001234.0600abcd.n" before hashing.
				builder.Append(layer.ToString("x8"));
				builder.Append('.');
			}

			builder.Append(faded ? 'f' : 'n');

			using var sha = System.Security.Cryptography.SHA256.Create();
			// Lower-case is required, because IsWellFormedKey accepts only 0-9 and a-f.
			return System.Convert.ToHexString(
				sha.ComputeHash(System.Text.Encoding.ASCII.GetBytes(builder.ToString()))
			).ToLowerInvariant();
		}

		/// <summary>The cached PNG for a key, or <c>null</c> on a miss.</summary>
		public static Byte[] Read(String key)
		{
			var folder = _iconFolder;
			if (folder == null || !IsWellFormedKey(key))
			{
				return null;
			}
			try
			{
				var path = System.IO.Path.Combine(folder, key + ".png");
				return System.IO.File.Exists(path) ? System.IO.File.ReadAllBytes(path) : null;
			}
			catch (Exception ex)
			{
				_log.Debug($"Could not read cached icon {key}", ex);
				return null;
			}
		}

		/// <summary>
		/// Stores a composed PNG under its key, never overwriting one already
		/// there - two threads asking at the same time write the same bytes and
		/// the loser is a no-op.
		/// </summary>
		/// <remarks>
		/// The bytes are written to a unique temp name and moved into place, so
		/// a cached file is only ever there in full.
		/// </remarks>
		public static void Write(String key, Byte[] png)
		{
			var folder = _iconFolder;
			if (folder == null || !IsWellFormedKey(key) || png == null || png.Length == 0)
			{
				return;
			}
			// Only ever set after a successful store, so a failed write is tried again.
			if (_present.ContainsKey(key))
			{
				return;
			}
			try
			{
				var path = System.IO.Path.Combine(folder, key + ".png");
				if (!System.IO.File.Exists(path))
				{
					var temp = System.IO.Path.Combine(folder, $"{key}.{Guid.NewGuid():N}.tmp");
					System.IO.File.WriteAllBytes(temp, png);
					try
					{
						// Move without overwrite throws if another writer got there first; the
						// temp file is then removed and the existing file stands.
						System.IO.File.Move(temp, path);
					}
					catch (System.IO.IOException)
					{
						TryDelete(temp);
					}
				}
				// Also reached when the file already existed, so later writes skip the disk.
				_present[key] = true;
			}
			catch (Exception ex)
			{
				_log.Debug($"Could not cache icon {key}", ex);
			}
		}

		/// <remarks>
		/// Accepts both forms in use: a bare base64 body and a standard
		/// <c>data:image/...;base64,</c> URL.
		/// </remarks>
		public static Boolean TryDecodeBase64Payload(String source, out Byte[] bytes)
		{
			bytes = null;
			if (String.IsNullOrWhiteSpace(source))
			{
				return false;
			}

			var body = source;
			const String marker = ";base64,";
			var split = source.IndexOf(marker, StringComparison.OrdinalIgnoreCase);
			if (split >= 0)
			{
				// Anything before the marker, including the media type, is ignored.
				body = source.Substring(split + marker.Length);
			}
			else if (source.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
			{
				// A data: URL that is not base64 is rejected rather than decoded as base64.
				return false;
			}

			try
			{
				bytes = Convert.FromBase64String(body.Trim());
				// Even when decoding succeeds, an empty result counts as failure.
				return bytes.Length != 0;
			}
			catch (FormatException)
			{
				return false;
			}
		}

		/// <summary>SHA-256 is 64 hex characters, nothing else is a key this writes.</summary>
		private const Int32 KeyLength = 64;

		/// <remarks>
		/// Validates against hex before anything touches the drive, so a key
		/// cannot carry a path in it.
		/// </remarks>
		private static Boolean IsWellFormedKey(String key)
		{
			if (key == null || key.Length != KeyLength)
			{
				return false;
			}
			foreach (var character in key)
			{
				// Upper-case hex is rejected, matching the lower-case keys KeyFor produces.
				var hex = (character >= '0' && character <= '9')
					|| (character >= 'a' && character <= 'f');
				if (!hex)
				{
					return false;
				}
			}
			return true;
		}

		private static void TryDelete(String path)
		{
			try
			{
				System.IO.File.Delete(path);
			}
			catch (Exception ex)
			{
				_log.Debug("Could not delete temp icon " + path, ex);
			}
		}
	}
}
