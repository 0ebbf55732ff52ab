using GameFolderStub;

namespace CalroZo.Sdk.Tests;

/// <summary>The hand-made game folder, written once for the run (the property service caches per game).</summary>
public static class Game
{
    private static readonly Lazy<string> folder = new Lazy<string>(() =>
    {
        string path = Path.Combine(Path.GetTempPath(), "sdk-gamefolder-" + Guid.NewGuid().ToString("N"));
        GameFolder.Write(path);
        AppDomain.CurrentDomain.ProcessExit += (_, _) => Directory.Delete(path, true);
        return path;
    });

    public static string Folder => folder.Value;
}
