using System.IO.Compression;
using FenraVex.App;
using Microsoft.Extensions.DependencyInjection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenraVex.App.Tests;

/// <summary>
/// The app as Program composes it, over a temp folder: a stand-in home (HOME), data folder
/// (FENRAVEX_DATA), host folder (FENRAVEX_HOST) and DDO install.
/// </summary>
public sealed class AppWorld : IDisposable
{
    public string Root { get; } = Directory.CreateTempSubdirectory("fenravex-app-").FullName;
    public string Home => Path.Combine(Root, "home");
    public string Data => Path.Combine(Root, "data");
    public string Host => Path.Combine(Root, "host");
    public string Plugins => Path.Combine(Data, "plugins");
    public string Ddo => Path.Combine(Root, "ddo");
    public ServiceProvider Services { get; }

    // As Program.Main does first: the update library needs its start before any update call.
    static AppWorld() => Velopack.VelopackApp.Build().Run();

    public AppWorld()
    {
        Directory.CreateDirectory(Home);
        Directory.CreateDirectory(Plugins);
        Directory.CreateDirectory(Host);
        Environment.SetEnvironmentVariable("HOME", Home);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
        Environment.SetEnvironmentVariable("FENRAVEX_DATA", Data);
        Environment.SetEnvironmentVariable("FENRAVEX_HOST", Host);
        Services = new ServiceCollection().AddAppServices().BuildServiceProvider();
    }

    public T Get<T>() => Services.GetRequiredService<T>();

    /// <summary>A DDO install: the client, and the FenraVex folder with its program beside the companion.</summary>
    public string MakeDdo(bool withHostProgram = true)
    {
        Directory.CreateDirectory(Path.Combine(Ddo, "x64"));
        File.WriteAllText(Path.Combine(Ddo, "x64", "dndclient64.exe"), "");
        Directory.CreateDirectory(Path.Combine(Ddo, "FenraVex"));
        if (withHostProgram)
        {
            File.WriteAllText(Path.Combine(Ddo, "FenraVex", "FenraVex.exe"), "");
        }
        return Ddo;
    }

    public string MakePlugin(string name, string metadataJson = null)
    {
        string folder = Path.Combine(Plugins, name);
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, name + ".dll"), "library");
        if (metadataJson != null)
        {
            File.WriteAllText(Path.Combine(folder, "쬏쪡"), metadataJson);
        }
        return folder;
    }

    public static byte[] Zip(params (string Name, string Text)[] entries)
    {
        using MemoryStream buffer = new MemoryStream();
        using (ZipArchive zip = new ZipArchive(buffer, ZipArchiveMode.Create, true))
        {
            foreach ((string name, string text) in entries)
            {
                using StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open());
                writer.Write(text);
            }
        }
        return buffer.ToArray();
    }

    public void Dispose()
    {
        Services.Dispose();
        Directory.Delete(Root, true);
    }
}
