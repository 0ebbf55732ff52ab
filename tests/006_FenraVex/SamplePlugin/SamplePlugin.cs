using System;
using System.IO;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using ImGuiNET;

namespace SamplePlugin
{
    /// <summary>
    /// Test helper plugin: registers the chat command "sample" (it prints "sample: REST") and prints "sample: hotbar BAR/SLOT"
    /// for each hotbar change event, draws a window while
    /// visible, counts frames, and fails its Initialize when its folder holds a file named "fail-initialize".
    /// </summary>
    [PluginId("6f1d3c52-8a9e-4f0b-9d7c-2e4b5a6c7d80")]
    [PluginName("Sample")]
    public sealed class SamplePlugin : IPlugin
    {
        public static int Frames;
        public static int Renders;
        private IDdoGameDataProvider game;

        public byte[] ToolbarImage => null;

        public bool WindowVisible { get; set; } = true;

        public void Initialize(IDdoGameDataProvider gameDataProvider, IDdoEventProvider eventProvider, string pluginFolder)
        {
            if (File.Exists(Path.Combine(pluginFolder, "fail-initialize")))
                throw new InvalidOperationException("Sample was told to fail.");
            game = gameDataProvider;
            eventProvider.OnChatCommand.AddHandler("sample", command =>
            {
                game.Print("sample: " + command.Rest);
                return Task.CompletedTask;
            });
            eventProvider.OnHotbarChange.AddHandler(change =>
            {
                game.Print($"sample: hotbar {change.Bar}/{change.Slot}");
                return Task.CompletedTask;
            });
        }

        public void ImGui_Render()
        {
            Renders++;
            if (!WindowVisible) return;
            bool open = true;
            if (ImGui.Begin("Sample window", ref open)) ImGui.Text("Sample plugin");
            ImGui.End();
            if (!open) WindowVisible = false;
        }

        public void ClientFrameStep() => Frames++;

        public void Dispose()
        {
        }
    }
}
