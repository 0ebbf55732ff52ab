using System;
using System.IO;
using System.Numerics;
using System.Threading;
using ImGuiNET;
using Xunit;

namespace AutoFollow.Tests
{
    public class RenderTests
    {
        /// <summary>
        /// Draws AAF's window in a headless ImGui context, as the host's render callback does, and
        /// clicks through its tabs.
        /// </summary>
        [Fact]
        public void WindowRendersItsTabs()
        {
            var client = new TestClient(0x0200000000000F01, Vector3.Zero);
            var dir = Path.Combine(Path.GetTempPath(), "aaf-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            PluginTests.ConfigureLogging();
            Following.Session().Reset();
            Following.Session().TargetInstanceId = null;
            var plugin = new AAF();
            plugin.Initialize(client.Game, client.Events, dir);
            plugin.ClientFrameStep();
            plugin.WindowVisible = true;

            var context = ImGui.CreateContext();
            ImGui.SetCurrentContext(context);
            try
            {
                var io = ImGui.GetIO();
                io.DisplaySize = new Vector2(1280, 960);
                io.DeltaTime = 1f / 60f;
                unsafe { io.NativePtr->IniFilename = null; }
                io.Fonts.GetTexDataAsRGBA32(out IntPtr _, out int _, out int _);
                io.Fonts.SetTexID(new IntPtr(1));

                int vertices = 0;
                void Frame(Action input = null)
                {
                    input?.Invoke();
                    ImGui.NewFrame();
                    plugin.ImGui_Render();
                    ImGui.Render();
                    vertices = ImGui.GetDrawData().TotalVtxCount;
                }

                Frame();
                Vector2 origin = default;
                ImGui.NewFrame();
                plugin.ImGui_Render();
                // Appending to the plugin's window (same ###id) tells where the host placed it.
                ImGui.Begin("###AwesomeAutoFollow");
                origin = ImGui.GetWindowPos();
                ImGui.End();
                ImGui.Render();
                vertices = ImGui.GetDrawData().TotalVtxCount;
                Assert.True(vertices > 0);
                Assert.True(plugin.WindowVisible);
                // The tabs sit on the first row under the title bar; clicking each one renders it.
                var style = ImGui.GetStyle();
                var counts = new System.Collections.Generic.HashSet<int>();
                float x = origin.X + style.WindowPadding.X, y = origin.Y + ImGui.GetFrameHeight() + style.WindowPadding.Y + ImGui.GetFrameHeight() / 2;
                foreach (var tab in new[] { "Following", "Leading", "Hotkeys", "Logs" })
                {
                    float width = ImGui.CalcTextSize(tab).X + style.FramePadding.X * 2;
                    var at = new Vector2(x + width / 2, y);
                    Frame(() => io.AddMousePosEvent(at.X, at.Y));
                    Frame(() => io.AddMouseButtonEvent(0, true));
                    Frame(() => io.AddMouseButtonEvent(0, false));
                    Frame();
                    Assert.True(vertices > 0, tab);
                    counts.Add(vertices);
                    x += width + style.ItemInnerSpacing.X;
                }
                // Each tab draws different content, so four clicks give four different meshes.
                Assert.Equal(4, counts.Count);

                // A client following this character gets a hireling bar of its own, and the
                // following client its status label.
                int windows = ImGui.GetDrawData().CmdListsCount;
                Following.Follow(client.CharacterId!.Value);
                for (int i = 0; i < 5; i++)
                {
                    plugin.ClientFrameStep();
                    Thread.Sleep(70);
                }
                // An auto-sized window stays hidden for its first frame.
                Frame();
                Frame();
                Assert.Equal(windows + 2, ImGui.GetDrawData().CmdListsCount);
                Following.Session().Stop();
            }
            finally
            {
                ImGui.DestroyContext(context);
            }
        }
    }
}
