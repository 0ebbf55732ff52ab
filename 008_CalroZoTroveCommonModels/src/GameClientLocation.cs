using System;
using System.IO;

namespace CalroZo.Trove.Common;

/// <summary>
/// The game client's folder as the plugin last saw it, kept in a text file in the plugin folder
/// so the viewer can find the game's art and fonts.
/// </summary>
public static class GameClientLocation
{
    public const string FileName = "game-client-location.txt";

    public static void Write(string pluginFolder, string clientFolder)
    {
        if (string.IsNullOrWhiteSpace(pluginFolder) || string.IsNullOrWhiteSpace(clientFolder))
            return;
        var file = Path.Combine(pluginFolder, FileName);
        if (File.Exists(file) && File.ReadAllText(file).Trim() == clientFolder)
            return;
        File.WriteAllText(file, clientFolder);
    }

    /// <summary>The recorded folder, or null when none was recorded.</summary>
    public static string Read(string folder)
    {
        var file = Path.Combine(folder ?? string.Empty, FileName);
        if (!File.Exists(file))
            return null;
        var text = File.ReadAllText(file).Trim();
        return text.Length == 0 ? null : text;
    }

    /// <summary>When the record was written; DateTime.MinValue when there is none.</summary>
    public static DateTime LastWriteUtc(string folder)
    {
        var file = Path.Combine(folder ?? string.Empty, FileName);
        return File.Exists(file) ? File.GetLastWriteTimeUtc(file) : DateTime.MinValue;
    }
}
