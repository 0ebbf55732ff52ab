// The dashboard drawn as the host draws it: a headless ImGui context, one ImGui_Render per frame,
// and mouse clicks fed through ImGui's input queue.
using System.Numerics;
using ImGuiNET;
using Newtonsoft.Json.Linq;
using Scooper.Core;
using Xunit;

namespace Scooper.Tests;

public sealed class DashboardTests : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("scooper").FullName;
    private readonly World world = new();
    private readonly Scooper plugin = new();
    private readonly IntPtr context;

    public DashboardTests()
    {
        context = ImGui.CreateContext();
        ImGuiIOPtr io = ImGui.GetIO();
        unsafe { io.NativePtr->IniFilename = null; }
        io.DisplaySize = new Vector2(800, 900);
        io.Fonts.GetTexDataAsRGBA32(out IntPtr _, out int _, out int _);
        plugin.Initialize(world.Provider, new Events().Provider, folder);
    }

    public void Dispose()
    {
        plugin.Dispose();
        ImGui.DestroyContext(context);
        Directory.Delete(folder, true);
    }

    /// <summary>One host frame; the window is placed at the origin so rows sit at known heights.</summary>
    private ImDrawDataPtr Frame(Vector2? click = null, bool down = false)
    {
        ImGuiIOPtr io = ImGui.GetIO();
        io.DeltaTime = 1f / 60f;
        if (click is { } at)
        {
            io.AddMousePosEvent(at.X, at.Y);
            io.AddMouseButtonEvent(0, down);
        }
        ImGui.NewFrame();
        ImGui.SetNextWindowPos(Vector2.Zero);
        plugin.ImGui_Render();
        ImGui.Render();
        return ImGui.GetDrawData();
    }

    private void Click(float y)
    {
        Frame(new Vector2(14, y), true);
        Frame(new Vector2(14, y), false);
    }

    [Fact]
    public void Dashboard_shows_the_tabs_and_saves_a_rule_edited_there()
    {
        world.Item(0x71, "Tome of Wisdom", PluginJobTests.TomeType, x: 1);
        plugin.ClientFrameStep();
        Frame();
        Assert.True(Frame().TotalVtxCount > 0);

        ImGuiStylePtr style = ImGui.GetStyle();
        float row = ImGui.GetFrameHeight() + style.ItemSpacing.Y;
        // Title bar, padding, the engine row, the tab bar and the character line come first.
        float first = ImGui.GetFrameHeight() + style.WindowPadding.Y + row + row + ImGui.GetTextLineHeight() + style.ItemSpacing.Y;
        Click(first + ImGui.GetFrameHeight() / 2);
        string path = Path.Combine(folder, "ScooperConfigs", $"0x{World.CharacterId:X16}.json");
        Assert.False(JObject.Parse(File.ReadAllText(path))["StartOnLoad"]!.Value<bool>());

        // Five checkboxes, the threshold, the range and the group header lead to the first rule.
        Click(first + 8 * row + ImGui.GetFrameHeight() / 2);
        JToken currency = JObject.Parse(File.ReadAllText(path))["Rules"]!.First(r => r["Name"]!.Value<string>() == "Currency");
        Assert.False(currency["Enabled"]!.Value<bool>());
        Assert.False(Scooper.CurrentProfile!.Rules.First(r => r.Name == "Currency").Enabled);
    }
}
