// The hand-made game folder (stubs/gamefolder), written once for the run (the SDK's property service caches per game).
using GameFolderStub;

namespace CalroZo.Mapster.Tests;

internal static class Game
{
    private static readonly Lazy<string> folder = new(() =>
    {
        string path = Path.Combine(Path.GetTempPath(), "mapster-gamefolder-" + Guid.NewGuid().ToString("N"));
        GameFolder.Write(path);
        AppDomain.CurrentDomain.ProcessExit += (_, _) => Directory.Delete(path, true);
        return path;
    });

    public static string Folder => folder.Value;
}
