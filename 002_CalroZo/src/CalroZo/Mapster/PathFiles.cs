/*
 * Path files on disk. Each area has a folder paths/<area name>/ under the plugin folder; each
 * recorded path is a text file <name>.path in it, one point per line as "x y z" in world units
 * (invariant culture), and config.json beside them holds PathStore's entries. A path is known by
 * its name, the file name without the extension.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;

namespace 챑;

internal static class PathFiles
{
    public const string Extension = ".path";
    public const string DefaultName = "Default";

    /// <summary>Last write time of each path file in the folder by name; empty for a missing folder, null when it can't be read.</summary>
    public static Dictionary<string, long> Stamps(string folder)
    {
        var stamps = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        try
        {
            if (!Directory.Exists(folder))
                return stamps;
            foreach (string file in Directory.EnumerateFiles(folder, "*" + Extension))
                stamps[Path.GetFileNameWithoutExtension(file)] = File.GetLastWriteTimeUtc(file).Ticks;
            return stamps;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>Default first, then by name.</summary>
    public static string[] Sort(IEnumerable<string> names)
    {
        return names.OrderBy(name => name == DefaultName ? 0 : 1).ThenBy(name => name, StringComparer.OrdinalIgnoreCase).ToArray();
    }

    public static string FullPath(string folder, string name) => Path.Combine(folder, name + Extension);

    /// <summary>The points of a path file, or null when it is missing or unreadable.</summary>
    public static Vector3[] Read(string path)
    {
        try
        {
            if (!File.Exists(path))
                return null;
            var points = new List<Vector3>();
            foreach (string line in File.ReadLines(path))
            {
                string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 3
                    && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                    && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)
                    && float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float z))
                    points.Add(new Vector3(x, y, z));
            }
            return points.ToArray();
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>Writes the first count points through a temporary file, so a reader never sees half a file.</summary>
    public static void Write(string path, Vector3[] points, int count)
    {
        var text = new StringBuilder();
        for (int i = 0; i < count; i++)
            text.Append(points[i].X.ToString("R", CultureInfo.InvariantCulture)).Append(' ')
                .Append(points[i].Y.ToString("R", CultureInfo.InvariantCulture)).Append(' ')
                .Append(points[i].Z.ToString("R", CultureInfo.InvariantCulture)).Append('\n');
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        string temp = path + ".tmp";
        File.WriteAllText(temp, text.ToString());
        File.Move(temp, path, true);
    }

    /// <summary>A name usable as a file name: spaces become underscores, invalid characters go, and an empty name is Default.</summary>
    public static string SanitizeName(string name)
    {
        var text = new StringBuilder();
        char[] invalid = Path.GetInvalidFileNameChars();
        foreach (char c in (name ?? "").Trim())
        {
            if (char.IsWhiteSpace(c))
                text.Append('_');
            else if (Array.IndexOf(invalid, c) < 0 && c != '\\' && c != '/' && c != ':' && c != '*' && c != '?' && c != '"' && c != '<' && c != '>' && c != '|')
                text.Append(c);
        }
        string result = text.ToString().Trim('.', '_');
        return result.Length == 0 ? DefaultName : result;
    }

    /// <summary>The name itself when no file has it, else the first free name_2, name_3 …</summary>
    public static string UniqueName(string folder, string name)
    {
        if (!File.Exists(FullPath(folder, name)))
            return name;
        for (int i = 2; ; i++)
        {
            string candidate = name + "_" + i.ToString(CultureInfo.InvariantCulture);
            if (!File.Exists(FullPath(folder, candidate)))
                return candidate;
        }
    }

    /// <summary>Folder name of an area: its sanitized name, or its id when it has none.</summary>
    public static string AreaFolderName(uint areaDid, Func<uint, string> areaNameAt)
    {
        string name = areaNameAt?.Invoke(areaDid);
        return string.IsNullOrWhiteSpace(name) ? AreaIdName(areaDid) : SanitizeName(name);
    }

    private static string AreaIdName(uint areaDid) => "0x" + areaDid.ToString("X8", CultureInfo.InvariantCulture);

    /// <summary>
    /// Renames area folders under paths/ that are still named by area id to their area names, when
    /// the name is known and not taken. Returns how many were renamed.
    /// </summary>
    public static int MigrateAreaFolders(string metaDataPath, Func<uint, string> areaNameAt, Action<string> log)
    {
        string root = Path.Combine(metaDataPath, "paths");
        if (!Directory.Exists(root))
            return 0;
        int renamed = 0;
        foreach (string folder in Directory.GetDirectories(root))
        {
            string name = Path.GetFileName(folder);
            if (!name.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                || !uint.TryParse(name.AsSpan(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uint areaDid))
                continue;
            string target = AreaFolderName(areaDid, areaNameAt);
            if (target == AreaIdName(areaDid) || Directory.Exists(Path.Combine(root, target)))
                continue;
            try
            {
                Directory.Move(folder, Path.Combine(root, target));
                renamed++;
            }
            catch (Exception ex)
            {
                log?.Invoke("could not rename " + name + " to " + target + ": " + ex.Message);
            }
        }
        return renamed;
    }
}
