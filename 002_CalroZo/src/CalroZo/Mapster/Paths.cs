/*
 * PathStore keeps one PathEntry per path file in a folder, merging what config.json says with the
 * stamp dictionary that PathFiles.Stamps returns for the folder. SetFolder clears all state and calls Reload.
 * Reload rebuilds the entries, gives colours to new or uncoloured ones, and rewrites config.json
 * when anything changed. Refresh compares a new stamp dictionary with the stored one and reloads
 * only on a difference, first evicting cached point arrays for changed or vanished files. MapPaths
 * and WorldPaths load point arrays on demand. The setters, AddPath, Rename and Delete edit entries
 * in place and save at once; PreviewColor waits for Save.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using Newtonsoft.Json;

namespace 챑;

/// <summary>
/// One path's configuration entry, persisted in a config file beside the path
/// files. The default path is flagged by its File name rather than
/// carrying a marker property.
/// </summary>
internal sealed class PathEntry
{
	/// <summary>
	/// Every lookup matches on this value case-insensitively; LoadConfig drops entries where it is
	/// null or empty.
	/// </summary>
	public string File { get; set; }
	/// <summary>
	/// The initializer means an entry deserialized without this flag stays visible.
	/// </summary>
	public bool ShowInMap { get; set; } = true;
	public bool ShowInWorld { get; set; } = true;
	/// <summary>
	/// Explicit display color (hex "0xRRGGBB") persisted per path. A null or
	/// empty color is replaced by an unused palette color on load.
	/// </summary>
	public string Color { get; set; }
}

/// <summary>
/// A visible path ready to draw: its positions plus resolved display color.
/// </summary>
internal readonly struct VisiblePath
{
	public readonly string File;

	public readonly Vector3[] Points;

	/// <summary>
	/// 0 when points is null; VisiblePaths only builds values with at least two points.
	/// </summary>
	public readonly int Count;

	/// <summary>
	/// Packed 0xRRGGBB, as produced by ParseColor.
	/// </summary>
	public readonly uint Rgb;

	public VisiblePath(string file, Vector3[] points, uint rgb)
	{
		File = file;
		Points = points;
		Count = points?.Length ?? 0;
		Rgb = rgb;
	}

	public Vector3 Color
	{
		get { return PathStore.ToVector(Rgb); }
	}
}

/// <summary>
/// The overlay paths: read from config.json and the path files in a folder.
/// Line arrays are loaded lazily, only for visible paths, and cached;
/// changes on disk are picked up by <see cref="Refresh"/>.
/// </summary>
internal sealed class PathStore
{
	/// <summary>
	/// Shared config file name, written beside the path files.
	/// </summary>
	public const string ConfigFileName = "config.json";

	/// <summary>
	/// May be null; every use goes through ?.Invoke, so without a logger failures pass unreported.
	/// </summary>
	private readonly Action<string> log;

	/// <summary>
	/// Null until SetFolder; while null, public operations return early and the path enumerations
	/// yield nothing.
	/// </summary>
	private string folder;

	private List<PathEntry> entries = new();

	/// <summary>
	/// Also caches null results, so a file that gave no points is not read again until Refresh,
	/// AddPath, Rename or Delete evicts its key.
	/// </summary>
	private readonly Dictionary<string, Vector3[]> lines = new(StringComparer.OrdinalIgnoreCase);

	/// <summary>
	/// Last known stamps per file; own edits refresh them through RescanStamps so Refresh does not
	/// take this store's own disk changes for outside ones and reload.
	/// </summary>
	private Dictionary<string, long> stamps = new(StringComparer.OrdinalIgnoreCase);

	/// <summary>
	/// Fallback palette for paths without an explicit color.
	/// </summary>
	private static readonly uint[] Palette =
	[
		16728284u,
		4250879u,
		16768064u,
		4259690u,
		16738880u,
		11550975u,
		4235519u,
		16728160u
	];

	/// <summary>
	/// Without a log callback, load, save, rename and delete failures are dropped.
	/// </summary>
	public PathStore(Action<string> log = null)
	{
		this.log = log;
	}

	/// <summary>
	/// The path entries in their current order. Returned list is the live
	/// cached one.
	/// </summary>
	public IReadOnlyList<PathEntry> Entries
	{
		get { return entries; }
	}

	private string ConfigPath
	{
		get
		{
			if (folder != null)
			{
				return Path.Combine(folder, ConfigFileName);
			}

			return null;
		}
	}

	/// <summary>
	/// Point the store at a path folder and reload its config and path
	/// files. Cached line arrays are dropped.
	/// </summary>
	public void SetFolder(string path)
	{
		folder = path;
		// State is cleared before the null check, so SetFolder(null) leaves an empty store.
		lines.Clear();
		entries = new List<PathEntry>();
		stamps = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
		if (folder == null)
			return;
		Reload();
	}

	/// <summary>
	/// Re-scan the folder and reload if the set of path files changed on
	/// disk. Only a plain directory scan is done unless something changed.
	/// Returns true when a reload happened.
	/// </summary>
	public bool Refresh()
	{
		if (folder == null)
		{
			return false;
		}

		// A null result keeps the current state and reports no change.
		Dictionary<string, long> scan = PathFiles.Stamps(folder);
		if (scan == null || SameStamps(scan, stamps))
		{
			return false;
		}
		// Only keys already known are checked; a newly added file has no cached points to drop.
		foreach (KeyValuePair<string, long> item in stamps)
		{
			if (!scan.TryGetValue(item.Key, out var value) || value != item.Value)
			{
				lines.Remove(item.Key);
			}
		}

		Reload(scan);
		return true;
	}

	/// <summary>
	/// Equal counts plus every key of first found in second with the same value means the two hold
	/// the same pairs, e.g. {a:1,b:2} against {b:2,a:1} is true and against {a:1,b:3} is false.
	/// </summary>
	private static bool SameStamps(Dictionary<string, long> first, Dictionary<string, long> second)
	{
		if (first.Count != second.Count)
		{
			return false;
		}
		foreach (KeyValuePair<string, long> item in first)
		{
			if (!second.TryGetValue(item.Key, out var value) || value != item.Value)
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Rebuild the entry list: one entry per path file on disk, with its
	/// config entry where there is one. <paramref name="scan"/> reuses a
	/// directory scan the caller already has (<see cref="Refresh"/>) instead
	/// of re-enumerating; <see cref="SetFolder"/> passes null to scan. The
	/// config is saved when entries were added, colored or dropped.
	/// </summary>
	private void Reload(Dictionary<string, long> scan = null)
	{
		// This fallback chain keeps stamps non-null even when no scan is available.
		stamps = scan ?? PathFiles.Stamps(folder) ?? new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
		List<PathEntry> loadedConfig = LoadConfig();
		bool configLoadFailed = loadedConfig == null;
		Dictionary<string, PathEntry> configured = (loadedConfig ?? new List<PathEntry>()).ToDictionary((PathEntry entry) => entry.File, StringComparer.OrdinalIgnoreCase);
		// Entry order follows the array PathFiles.Sort returns for the stamp keys, not the order in
		// config.json.
		string[] files = PathFiles.Sort(stamps.Keys);
		List<PathEntry> list = new List<PathEntry>(files.Length);
		bool changed = false;
		foreach (string file in files)
		{
			if (configured.TryGetValue(file, out var entry))
			{
				if (string.IsNullOrEmpty(entry.Color))
				{
					// NextColor sees only the entries placed so far in this loop, so colours
					// chosen earlier here are avoided but colours of configured entries later in
					// the order are not.
					entry.Color = FormatColor(NextColor(list));
					changed = true;
				}

				list.Add(entry);
			}
			else
			{
				list.Add(new PathEntry
				{
					File = file,
					ShowInMap = true,
					ShowInWorld = true,
					Color = FormatColor(NextColor(list))
				});
				changed = true;
			}
		}

		// A count mismatch means config names files not on disk; e.g. 3 configured entries and 2
		// files gives 3 != 2, and the save drops the stale entry.
		if (configured.Count != list.Count)
		{
			changed = true;
		}

		entries = list;
		if (changed && !configLoadFailed)
		{
			SaveConfig();
		}
	}

	private void RescanStamps()
	{
		stamps = ((folder != null) ? (PathFiles.Stamps(folder) ?? new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase)) : new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase));
	}

	private List<PathEntry> LoadConfig()
	{
		string configPath = ConfigPath;
		try
		{
			// A missing file gives an empty list; JSON text of null deserializes to null, which
			// the next step turns into an empty list.
			List<PathEntry> loaded = ((configPath != null && File.Exists(configPath)) ? JsonConvert.DeserializeObject<List<PathEntry>>(File.ReadAllText(configPath)) : new List<PathEntry>());
			List<PathEntry> list;
			if (loaded == null)
			{
				list = null;
			}
			else
			{
				list = loaded.Where((PathEntry entry) => entry != null && !string.IsNullOrEmpty(entry.File)).ToList();
			}

			return list ?? new List<PathEntry>();
		}
		catch (Exception ex)
		{
			log?.Invoke("path config load failed (" + configPath + "): " + ex.Message);
			return null;
		}
	}

	private void SaveConfig()
	{
		string configPath = ConfigPath;
		if (configPath == null)
		{
			return;
		}

		try
		{
			Directory.CreateDirectory(folder);
			// Writes the live entries in their current order, including any unsaved PreviewColor
			// change.
			File.WriteAllText(configPath, JsonConvert.SerializeObject(entries, Formatting.Indented));
		}
		catch (Exception ex)
		{
			log?.Invoke("path config save failed (" + configPath + "): " + ex.Message);
		}
	}

	/// <summary>
	/// First palette color not already used by another entry's explicit
	/// color, or the index-based fallback if all are in use.
	/// </summary>
	private static uint NextColor(IReadOnlyList<PathEntry> existing)
	{
		// An entry with an empty or unparsable colour parses to Palette[0] and so counts as using
		// it.
		HashSet<uint> used = new HashSet<uint>(existing.Select((PathEntry entry) => ParseColor(entry.Color)));
		foreach (uint color in Palette)
		{
			if (!used.Contains(color))
			{
				return color;
			}
		}

		// With all eight palette colours used and 10 entries, 10 % 8 = 2 picks Palette[2].
		return Palette[existing.Count % Palette.Length];
	}

	/// <summary>
	/// Paths ready to draw this frame: visible per config, line array
	/// available, color resolved. Lazily loads line arrays per path.
	/// </summary>
	public IEnumerable<VisiblePath> MapPaths
	{
		get { return VisiblePaths((PathEntry entry) => entry.ShowInMap); }
	}

	/// <summary>
	/// Same as <see cref="MapPaths"/> but the world (3D) overlay's flags.
	/// </summary>
	public IEnumerable<VisiblePath> WorldPaths
	{
		get { return VisiblePaths((PathEntry entry) => entry.ShowInWorld); }
	}

	private IEnumerable<VisiblePath> VisiblePaths(Func<PathEntry, bool> filter)
	{
		// The loop runs lazily, so the file reads in GetLine happen while the caller enumerates,
		// on each enumeration.
		foreach (PathEntry item in entries)
		{
			if (!filter(item))
			{
				continue;
			}

			Vector3[] points = GetLine(item.File);
			// A line needs at least two points; shorter or missing arrays are skipped.
			if (points != null && points.Length >= 2)
			{
				yield return new VisiblePath(item.File, points, ParseColor(item.Color));
			}
		}
	}

	private Vector3[] GetLine(string file)
	{
		if (lines.TryGetValue(file, out var value))
		{
			return value;
		}

		// With no folder, null is cached under the name too.
		Vector3[] points = ((folder != null) ? PathFiles.Read(PathFiles.FullPath(folder, file)) : null);
		lines[file] = points;
		return points;
	}

	/// <summary>
	/// Visibility toggles save the config immediately.
	/// </summary>
	public void SetShowInMap(string file, bool show)
	{
		Update(file, delegate(PathEntry entry)
		{
			entry.ShowInMap = show;
		});
	}

	public void SetShowInWorld(string file, bool show)
	{
		Update(file, delegate(PathEntry entry)
		{
			entry.ShowInWorld = show;
		});
	}

	/// <summary>
	/// Give a path an explicit color (saves the config). The caller is
	/// expected to re-commit any committed path geometry so a currently
	/// shown path picks up the change.
	/// </summary>
	public void SetColor(string file, Vector3 color)
	{
		Update(file, delegate(PathEntry entry)
		{
			entry.Color = FormatColor(ToRgb(color));
		});
	}

	/// <summary>
	/// Change a path's color without saving the config; <see cref="Save"/> saves.
	/// </summary>
	public void PreviewColor(string file, Vector3 color)
	{
		// Only changes memory; Save or any later saving call writes it to config.json.
		PathEntry entry = entries.FirstOrDefault((PathEntry candidate) => string.Equals(candidate.File, file, StringComparison.OrdinalIgnoreCase));
		if (entry != null)
		{
			entry.Color = FormatColor(ToRgb(color));
		}
	}

	public void Save()
	{
		SaveConfig();
	}

	private void Update(string file, Action<PathEntry> change)
	{
		// An unknown file name is ignored and nothing is saved.
		PathEntry entry = entries.FirstOrDefault((PathEntry candidate) => string.Equals(candidate.File, file, StringComparison.OrdinalIgnoreCase));
		if (entry != null)
		{
			change(entry);
			SaveConfig();
		}
	}

	/// <summary>
	/// Register an edit-mode path file written to disk (saves the config).
	/// Re-using a known name keeps its entry and makes it visible again.
	/// </summary>
	public void AddPath(string file)
	{
		if (folder == null || string.IsNullOrEmpty(file))
		{
			return;
		}

		// The file was rewritten on disk, so its cached points are dropped and read again on the
		// next draw.
		lines.Remove(file);
		PathEntry entry = entries.FirstOrDefault((PathEntry candidate) => string.Equals(candidate.File, file, StringComparison.OrdinalIgnoreCase));
		if (entry != null)
		{
			entry.ShowInMap = true;
			entry.ShowInWorld = true;
		}
		else
		{
			// NextColor runs before the Add, so the new entry's own colour is not yet in the used
			// set.
			entries.Add(new PathEntry
			{
				File = file,
				ShowInMap = true,
				ShowInWorld = true,
				Color = FormatColor(NextColor(entries))
			});
		}

		RescanStamps();
		SaveConfig();
	}

	/// <summary>
	/// Rename a path's file on disk, re-sort the entries and save the config.
	/// Returns the new file name, the current one if the name is unchanged,
	/// or null on failure or for an unknown <paramref name="file" />.
	/// </summary>
	public string Rename(string file, string newName)
	{
		if (folder == null || string.IsNullOrEmpty(file))
		{
			return null;
		}

		PathEntry entry = entries.FirstOrDefault((PathEntry candidate) => string.Equals(candidate.File, file, StringComparison.OrdinalIgnoreCase));
		if (entry == null)
		{
			return null;
		}

		// If the result equals the current name ignoring case, nothing moves and the stored name
		// is returned.
		string newFile = PathFiles.SanitizeName(newName);
		if (string.Equals(newFile, file, StringComparison.OrdinalIgnoreCase))
		{
			return entry.File;
		}

		// The name PathFiles.UniqueName returns is the one moved to, cached, stored and returned.
		newFile = PathFiles.UniqueName(folder, newFile);
		try
		{
			File.Move(PathFiles.FullPath(folder, file), PathFiles.FullPath(folder, newFile));
		}
		catch (Exception ex)
		{
			log?.Invoke($"path rename failed ({file} -> {newFile}): {ex.Message}");
			return null;
		}

		// The cached points move to the new key so the renamed file is not read again.
		if (lines.TryGetValue(file, out var value))
		{
			lines.Remove(file);
			lines[newFile] = value;
		}

		entry.File = newFile;
		// The new name can change the entry's position, so the list is re-sorted before saving.
		Sort();
		RescanStamps();
		SaveConfig();
		return newFile;
	}

	/// <summary>
	/// Delete a path's file from disk and its config entry (saves the config).
	/// </summary>
	public bool Delete(string file)
	{
		if (folder == null || string.IsNullOrEmpty(file))
		{
			return false;
		}

		PathEntry path = entries.FirstOrDefault((PathEntry candidate) => string.Equals(candidate.File, file, StringComparison.OrdinalIgnoreCase));
		if (path == null)
		{
			return false;
		}

		try
		{
			// A file already gone is treated as deleted, and its entry is still removed.
			string fullPath = PathFiles.FullPath(folder, path.File);
			if (File.Exists(fullPath))
			{
				File.Delete(fullPath);
			}
		}
		catch (Exception ex)
		{
			log?.Invoke("path delete failed (" + file + "): " + ex.Message);
			return false;
		}

		lines.Remove(path.File);
		// Matches by reference and builds a new list instead of removing in place.
		entries = entries.Where((PathEntry candidate) => candidate != path).ToList();
		RescanStamps();
		SaveConfig();
		return true;
	}

	/// <summary>
	/// Default first, then by file name.
	/// </summary>
	private void Sort()
	{
		// The "Default" check is case-sensitive; e.g. b, Default, A sorts to Default, A, b.
		entries = entries.OrderBy((PathEntry entry) => (entry.File == "Default") ? 0 : 1)
		                 .ThenBy((PathEntry entry) => entry.File, StringComparer.OrdinalIgnoreCase)
		                 .ToList();
	}

	/// <summary>
	/// Unpack a 0xRRGGBB integer into an RGB vector (each channel 0..1).
	/// </summary>
	public static Vector3 ToVector(uint rgb)
	{
		// Example: 0xFF8000 gives (1, 128/255 ≈ 0.502, 0).
		float red = ((rgb >> 16) & 0xFF) / 255f;
		float green = ((rgb >> 8) & 0xFF) / 255f;
		float blue = (rgb & 0xFF) / 255f;
		return new Vector3(red, green, blue);
	}

	/// <summary>
	/// Pack an RGB vector (each channel clamped to 0..1) into 0xRRGGBB.
	/// </summary>
	public static uint ToRgb(Vector3 color)
	{
		// Each channel is clamped, then truncated when scaled: 0.5 gives 127, 1 gives 255, -0.2
		// gives 0.
		return (uint)(Math.Clamp(color.X, 0f, 1f) * 255f) << 16 | (uint)(Math.Clamp(color.Y, 0f, 1f) * 255f) << 8 | (uint)(Math.Clamp(color.Z, 0f, 1f) * 255f);
	}

	/// <summary>
	/// Emit 0xRRGGBB as a "0x"-prefixed 6-digit hex string for config.json.
	/// </summary>
	private static string FormatColor(uint rgb)
	{
		// The mask keeps the low 24 bits and X6 pads with zeros, e.g. 255 gives "0x0000FF".
		return string.Format(CultureInfo.InvariantCulture, "0x{0:X6}", rgb & 0xFFFFFFu);
	}

	/// <summary>
	/// Color string → packed 0xRRGGBB. Accepts "0xRRGGBB", "#RRGGBB", or bare
	/// "RRGGBB"; returns the first palette color for an empty or unparsable value.
	/// </summary>
	public static uint ParseColor(string value)
	{
		if (!string.IsNullOrEmpty(value))
		{
			// Example: " #ff8000 " trims to "#ff8000", loses the prefix and parses to 0xFF8000;
			// "1FF8000" is masked to 0xFF8000; "zz" falls through to Palette[0].
			string text = value.Trim();
			if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			{
				text = text.Substring(2);
			}
			else if (text.StartsWith("#"))
			{
				text = text.Substring(1);
			}

			if (uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var result))
			{
				return result & 0xFFFFFFu;
			}
		}

		return Palette[0];
	}
}
