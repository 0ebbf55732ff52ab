using System;

namespace FenraVex.Common;

/// <summary>
/// The native bridge library (dndpl.dll) versions this FenraVex accepts: the minimum version and
/// any later one of the same major version.
/// </summary>
public static class DndplRequirement
{
    private static readonly Version Minimum = new Version(1, 0, 0);

    /// <summary>The first major version this FenraVex no longer accepts.</summary>
    private const int NextMajor = 2;

    /// <summary>The accepted range, in words, e.g. for "this FenraVex needs ...".</summary>
    public static string Describe()
    {
        return "dndpl.dll " + Minimum.ToString(3) + " or later, below " + NextMajor + ".0.0";
    }

    /// <summary>
    /// Reads a file version text such as "1.2.3.4", "1, 2, 3, 4" or "1.2.3.4 (build)"; null when
    /// it holds no version.
    /// </summary>
    public static Version? Parse(string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        string head = text.Split('(')[0].Replace(", ", ".").Replace(',', '.').Trim();
        int space = head.IndexOf(' ');
        return Version.TryParse(space > 0 ? head[..space] : head, out Version? version) ? version : null;
    }

    /// <summary>Null when the loaded version is accepted; otherwise why it is refused.</summary>
    public static string? RefusalFor(string? loadedVersion)
    {
        Version? version = Parse(loadedVersion);
        if (version is null)
        {
            return "FenraVex could not read the version of dndpl.dll; it needs " + Describe() + ". Reinstall dndpl.dll from the FenraVex app.";
        }

        if (version < Minimum)
        {
            return "dndpl.dll " + version + " is older than this FenraVex needs (" + Describe() + "). Update dndpl.dll from the FenraVex app.";
        }

        if (version.Major >= NextMajor)
        {
            return "dndpl.dll " + version + " is newer than this FenraVex supports (" + Describe() + "). Update FenraVex.";
        }

        return null;
    }
}
