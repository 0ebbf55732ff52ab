namespace FenraVex.Common.Trust;

/// <summary>
/// Decides whether a file is the bundle's own content: the signed bundle manifest lists it
/// under that path with a matching SHA-256. Paths the manifest does not list, and files whose
/// bytes do not match, are not resolvable.
/// </summary>
public sealed class ManifestGate
{
	private readonly string _pluginFolder;
	private readonly Dictionary<string, string?> _hashes =
		new(StringComparer.OrdinalIgnoreCase);

	public ManifestGate(BundleManifest? manifest, string pluginFolder)
	{
		_pluginFolder = pluginFolder;
		if (manifest?.Entries is null) { return; }
		foreach (BundleManifestEntry entry in manifest.Entries)
		{
			if (entry is not null && !string.IsNullOrEmpty(entry.Path))
			{
				// Paths are normalized with the same rule RelativePathOf uses, so lookups match; a
				// later duplicate path overwrites an earlier one.
				_hashes[BundleManifestReader.NormalizePath(entry.Path)] = entry.Sha256;
			}
		}
	}

	/// <summary>True when <paramref name="filePath"/> is a manifest-listed, hash-verified bundle file.</summary>
	public bool IsResolvable(string filePath)
	{
		string? relative = RelativePathOf(filePath);
		if (relative is null || !_hashes.TryGetValue(relative, out string? expected))
		{
			return false;
		}
		// An entry listed without a hash never verifies.
		if (string.IsNullOrEmpty(expected)) { return false; }

		byte[] bytes;
		// Read failures count as not resolvable instead of propagating; other exception types
		// still propagate.
		try { bytes = System.IO.File.ReadAllBytes(filePath); }
		catch (System.IO.IOException) { return false; }
		catch (UnauthorizedAccessException) { return false; }

		return string.Equals(BundleManifestReader.Sha256Hex(bytes), expected, StringComparison.OrdinalIgnoreCase);
	}

	private string? RelativePathOf(string? filePath)
	{
		if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(_pluginFolder)) { return null; }
		string full;
		string root;
		try
		{
			full = System.IO.Path.GetFullPath(filePath);
			// The root is given exactly one trailing separator so a sibling folder sharing the
			// prefix, such as "plugins2" beside "plugins", fails the StartsWith test.
			root = System.IO.Path.GetFullPath(_pluginFolder).TrimEnd(
				System.IO.Path.DirectorySeparatorChar,
				System.IO.Path.AltDirectorySeparatorChar)
				+ System.IO.Path.DirectorySeparatorChar;
		}
		catch (ArgumentException) { return null; }
		catch (NotSupportedException) { return null; }
		catch (System.IO.PathTooLongException) { return null; }

		// Files outside the plugin folder, including ones reached through "..", resolve to no
		// relative path.
		if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase)) { return null; }
		// The part after the root is normalized the same way manifest paths were.
		return BundleManifestReader.NormalizePath(full[root.Length..]);
	}
}
