using System;
using System.IO;

namespace FenraVex.Common.Configuration;

/// <summary>
/// Resolves where the data folder lives, on the installed layout and everywhere else.
/// </summary>
public static class DhDataRoot
{
    /// <summary>The data folder name under local application data on the installed layout.</summary>
    public const string FolderName = "FenraVexData";

    /// <summary>The folder name the normal installed layout uses for the current application files.</summary>
    public const string InstalledBinaryFolderName = "current";

    /// <summary>The updater file expected beside the installed <c>current</c> folder.</summary>
    public const string UpdaterFileName = "Update.exe";

    /// <summary>
    /// Computes the updater path implied by an <c>app\current</c> binary directory.
    /// </summary>
    /// <remarks>
    /// Only an installed layout whose leaf is <c>current</c> and whose parent can hold
    /// <c>Update.exe</c> yields a path. Test roots, renamed folders, drive roots, and empty input
    /// yield <c>null</c>.
    /// </remarks>
    public static string UpdaterPathFor(string binaryDirectory)
    {
        // Trailing separators are removed first, so "app\current\" still has "current" as its
        // leaf.
        var trimmed = Trim(binaryDirectory);
        if (string.IsNullOrEmpty(trimmed))
        {
            return null;
        }

        if (!string.Equals(
                Path.GetFileName(trimmed),
                InstalledBinaryFolderName,
                StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        var appDirectory = Path.GetDirectoryName(trimmed);
        // A bare "current" with no parent yields no updater path.
        if (string.IsNullOrEmpty(appDirectory))
        {
            return null;
        }

        return Path.Combine(appDirectory, UpdaterFileName);
    }

    /// <summary>Resolves a data folder from an explicit layout verdict and local application data path.</summary>
    public static string Resolve(string binaryDirectory, bool isInstalledLayout, string localAppData)
    {
        if (isInstalledLayout)
        {
            return Path.Combine(localAppData, FolderName);
        }

        // Outside the installed layout, data lives in the parent of the binary folder:
        // "C:\dev\bin\" resolves to "C:\dev".
        return Path.GetDirectoryName(Trim(binaryDirectory));
    }

    /// <summary>Resolves a data folder from the application directory and the real local application data folder.</summary>
    public static string For(string binaryDirectory)
    {
        var updaterPath = UpdaterPathFor(binaryDirectory);
        // The layout counts as installed only when Update.exe really exists, so a folder that
        // happens to be named "current" stays on the other layout.
        var isInstalledLayout = !string.IsNullOrEmpty(updaterPath) && File.Exists(updaterPath);
        return Resolve(
            binaryDirectory,
            isInstalledLayout,
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
    }

    private static string Trim(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return path;
        }

        return path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
    }
}
