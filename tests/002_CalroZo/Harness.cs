// Starts MapsterPlugin the way the host does (constructor, Initialize with the game and event
// providers and the plugin folder) and drives it: client frames, keys, chat commands.
using System.Reflection;
using CalroZo.Sdk.Events;

namespace CalroZo.Mapster.Tests;

internal sealed class Harness : IDisposable
{
    public readonly string Folder = Directory.CreateTempSubdirectory("mapster-test-").FullName;
    public readonly FakeGame Game = new();
    public readonly FakeEvents Events = new();
    public MapsterPlugin Plugin;

    public Harness Start()
    {
        Plugin = new MapsterPlugin();
        Plugin.Initialize(Game, Events, Folder);
        return this;
    }

    /// <summary>Stops this plugin and starts a new one on the same folder and world, as after a restart.</summary>
    public void Restart()
    {
        Plugin.Dispose();
        Start();
    }

    public MapController Controller => (MapController)Field(typeof(MapsterPlugin), "_controller").GetValue(Plugin);

    /// <summary>What the map window was last told to show.</summary>
    public MapState Map => (MapState)Field(typeof(MapWindow), "mapState").GetValue(Field(typeof(MapController), "mapWindow").GetValue(Controller));

    public static FieldInfo Field(Type type, string name) => type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);

    /// <summary>Runs client frames until the condition holds.</summary>
    public void FramesUntil(Func<bool> condition, int timeoutMs = 8000)
    {
        DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
        while (DateTime.UtcNow < end)
        {
            Plugin.ClientFrameStep();
            if (condition())
                return;
            Thread.Sleep(20);
        }
        Assert.Fail("condition not reached");
    }

    /// <summary>A key press as the host reports it (the SDK's FromKeys asks user32 for the scan code, so the constructor is used).</summary>
    public void Key(int key, bool control = false, bool shift = false, bool alt = false) =>
        Events.Keys.Raise((HotKeyEventArgs)Activator.CreateInstance(typeof(HotKeyEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null,
            new object[] { key, 0u, control, shift, alt, false, false, true }, null));

    public void Chat(string rest) => Events.Commands.Handlers["map"](new FakeChatCommand(rest)).GetAwaiter().GetResult();

    public void Dispose()
    {
        Plugin?.Dispose();
        try
        {
            Directory.Delete(Folder, true);
        }
        catch (IOException)
        {
        }
    }
}
