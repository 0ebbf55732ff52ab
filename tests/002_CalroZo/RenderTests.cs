// The host's UI frame on a headless ImGui context: the settings window, recorded paths and party
// trails drawn as world triangles.
using System.Numerics;
using CalroZo.Sdk;
using ImGuiNET;
using Newtonsoft.Json;

namespace CalroZo.Mapster.Tests;

[CollectionDefinition("imgui", DisableParallelization = true)]
public class ImGuiCollection
{
}

[Collection("imgui")]
public class RenderTests
{
    private static readonly object ContextLock = new();
    private static bool contextReady;

    private static void Frame(Action draw)
    {
        lock (ContextLock)
        {
            if (!contextReady)
            {
                ImGui.SetCurrentContext(ImGui.CreateContext());
                ImGuiIOPtr io = ImGui.GetIO();
                io.DisplaySize = new Vector2(1280f, 720f);
                io.Fonts.AddFontDefault();
                io.Fonts.GetTexDataAsRGBA32(out IntPtr _, out int _, out int _);
                io.Fonts.SetTexID(1);
                contextReady = true;
            }
            ImGui.GetIO().DeltaTime = 1f / 60f;
            ImGui.NewFrame();
            draw();
            ImGui.Render();
        }
    }

    /// <summary>A camera behind and above the player at landblock (3, 2), local (20, 40, 5), looking along +X.</summary>
    private static CameraView Camera => new(new Vector3(490f, 360f, 9f), new Vector3(500f, 360f, 5f), 60f, 0f, -20f, true);

    [Fact]
    public void ToolbarOpensTheSettingsWindow_WhoseOpenMapButtonOpensTheMap()
    {
        using var h = new Harness();
        h.Start();
        h.Plugin.WindowVisible = true;
        // The window is placed at (100, 100): its first button, Open Map, sits below the title and
        // the tab bar.
        void Draw()
        {
            ImGui.SetNextWindowPos(new Vector2(100f, 100f));
            h.Plugin.ImGui_Render();
        }

        Frame(Draw);
        Frame(Draw);
        Assert.True(ImGui.GetDrawData().CmdListsCount > 0);
        Assert.False(h.Controller.IsMapOpen);

        ImGui.GetIO().AddMousePosEvent(122f, 160f);
        Frame(Draw);
        ImGui.GetIO().AddMouseButtonEvent(0, true);
        Frame(Draw);
        ImGui.GetIO().AddMouseButtonEvent(0, false);
        Frame(Draw);
        ImGui.GetIO().AddMousePosEvent(-1f, -1f);
        Frame(Draw);

        Assert.True(h.Controller.IsMapOpen);
    }

    [Fact]
    public void RecordedPaths_AreSubmittedAsWorldTubes_WithAnOutlineBehindWalls()
    {
        using var h = new Harness();
        string area = Path.Combine(h.Folder, "paths", "0x79000010");
        Directory.CreateDirectory(area);
        File.WriteAllText(Path.Combine(area, "Default.path"), "500 360 5\n505 360 5\n510 362 5\n");
        File.WriteAllText(Path.Combine(h.Folder, "MapsterConfig.json"), JsonConvert.SerializeObject(new { DrawPathInWorld = true }));
        h.Game.Camera = Camera;
        h.Start();
        h.FramesUntil(() => h.Controller.GetRenderBatches(out _).Count == 1);

        Frame(h.Plugin.ImGui_Render);

        var submitted = h.Game.Submitted.ToArray();
        Assert.Contains(submitted, s => s.Mode == WorldDrawDepthMode.DepthTest && s.Vertices > 0);
        Assert.Contains(submitted, s => s.Mode == WorldDrawDepthMode.OnlyBehindWalls && s.Vertices > 0);
    }

    [Fact]
    public void PartyTrails_OfMovingMembers_AreSubmittedAsWorldTriangles()
    {
        using var h = new Harness();
        File.WriteAllText(Path.Combine(h.Folder, "Mapster.sub1.json"), JsonConvert.SerializeObject(new { PartyTrailMode = 1 }));
        var friend = new FakeMember { Id = 0x5000000002, Name = "Friend", Where = new FakeLocation(3, 2, new Vector3(25f, 40f, 5f)) };
        h.Game.PartyMembers.Members.Add(friend);
        h.Game.Camera = Camera;
        h.Start();
        h.FramesUntil(() => h.Controller.PartyTracks.Count == 1);
        for (int step = 1; step <= 5; step++)
        {
            friend.Where = new FakeLocation(3, 2, new Vector3(25f + 3f * step, 40f, 5f));
            h.Plugin.ClientFrameStep();
        }

        Frame(h.Plugin.ImGui_Render);

        Assert.Contains(h.Game.Submitted, s => s.Mode == WorldDrawDepthMode.DepthTest && s.Vertices > 0);
    }
}
