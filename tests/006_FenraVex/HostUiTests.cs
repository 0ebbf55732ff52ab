using System;
using System.Collections.Generic;
using System.IO;
using FenraVex.Common;
using FenraVex.Implementation;
using FenraVex.Integration;
using ImGuiNET;
using Xunit;

namespace FenraVex.Tests
{
    public class HostUiTests
    {
        private sealed class RecordingHud : HudRenderer
        {
            public readonly List<HotkeyAction> Fired = new List<HotkeyAction>();
            public override void HandleHotkey(HotkeyAction action, SubscriptionConfig subscription, FenraVexConfig config) => Fired.Add(action);
        }

        [Fact]
        public void SettingsHotkeyTable_DrawsAFrameInAHeadlessContext()
        {
            using var imgui = new HeadlessImGui();
            var view = new HotkeyUi(new HotkeyDispatcher(new RecordingHud(), new NullGameInputProbe()));
            var config = new FenraVexConfig();
            Action draw = () =>
            {
                ImGui.Begin("FenraVex 5 Settings");
                view.Render(config);
                ImGui.End();
            };
            // A new window is measured on its first frame and drawn from the second.
            imgui.Frame(draw);
            ImDrawDataPtr data = imgui.Frame(draw);
            Assert.True(data.CmdListsCount > 0);
            Assert.True(data.TotalVtxCount > 0);
        }

        [Fact]
        public void Theme_WithANumberPastTheColours_StillAppliesTheNamedColour()
        {
            using var imgui = new HeadlessImGui();
            string root = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(root, "theme.json"), "{ \"99\": \"#ff0000\", \"text\": \"#00ff00\" }");
            FenraVex.Ui.ThemeLoader.Apply(root);
            Assert.Equal(new System.Numerics.Vector4(0, 1, 0, 1), ImGui.GetStyle().Colors[(int)ImGuiCol.Text]);
        }

        [Fact]
        public void HotkeyRebind_ChangeThenKeyStoresTheNewChord()
        {
            using var imgui = new HeadlessImGui();
            string folder = Path.Combine(Path.GetTempPath(), "fv-rebind-" + Guid.NewGuid().ToString("N"));
            try
            {
                FenraVexConfig config = ConfigStore.Load(folder);
                var hud = new RecordingHud();
                var dispatcher = new HotkeyDispatcher(hud, new NullGameInputProbe());
                var view = new HotkeyUi(dispatcher);
                ImGuiIOPtr io = ImGui.GetIO();
                io.ConfigFlags |= ImGuiConfigFlags.NavEnableKeyboard;
                Action draw = () =>
                {
                    ImGui.Begin("FenraVex 5 Settings");
                    view.Render(config);
                    ImGui.End();
                    dispatcher.Poll(new SubscriptionConfig(), config);
                };
                void Key(ImGuiKey key)
                {
                    imgui.Frame(draw, () => io.AddKeyEvent(key, true));
                    imgui.Frame(draw, () => io.AddKeyEvent(key, false));
                }

                imgui.Frame(draw);
                imgui.Frame(draw);
                // Tab to the first row's Change button and press it: the capture starts.
                Key(ImGuiKey.Tab);
                Key(ImGuiKey.Space);
                Assert.True(dispatcher.Capture.IsActive);
                Key(ImGuiKey.F5);
                HotkeyBinding binding = config.FindHotkey(HotkeyAction.ToggleSettings);
                Assert.Equal((int)ImGuiKey.F5, binding.Key);
                Assert.False(binding.Ctrl);
                Assert.Equal((int)ImGuiKey.F5, ConfigStore.Load(folder).FindHotkey(HotkeyAction.ToggleSettings).Key);
                // The key that ended the capture fires nothing.
                Assert.Empty(hud.Fired);
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Hotkey_DefaultChordFiresToggleSettingsOnce()
        {
            using var imgui = new HeadlessImGui();
            var hud = new RecordingHud();
            var dispatcher = new HotkeyDispatcher(hud, new NullGameInputProbe());
            var config = new FenraVexConfig();
            ImGuiIOPtr io = ImGui.GetIO();
            imgui.Frame(() => dispatcher.Poll(new SubscriptionConfig(), config), () =>
            {
                io.AddKeyEvent(ImGuiKey.ModCtrl, true);
                io.AddKeyEvent(ImGuiKey.GraveAccent, true);
            });
            imgui.Frame(() => dispatcher.Poll(new SubscriptionConfig(), config));
            Assert.Equal(new[] { HotkeyAction.ToggleSettings }, hud.Fired);
        }

        [Fact]
        public void Hotkey_ModifiersMustMatchExactlyAndCaptureVetoes()
        {
            using var imgui = new HeadlessImGui();
            var hud = new RecordingHud();
            var dispatcher = new HotkeyDispatcher(hud, new NullGameInputProbe());
            var config = new FenraVexConfig();
            ImGuiIOPtr io = ImGui.GetIO();
            // Ctrl+Shift+` is the bar toggle, not the settings toggle (Ctrl+`).
            imgui.Frame(() => dispatcher.Poll(new SubscriptionConfig(), config), () =>
            {
                io.AddKeyEvent(ImGuiKey.ModCtrl, true);
                io.AddKeyEvent(ImGuiKey.ModShift, true);
                io.AddKeyEvent(ImGuiKey.GraveAccent, true);
            });
            Assert.Equal(new[] { HotkeyAction.ToggleToolbar }, hud.Fired);
            // A rebind in progress vetoes every chord.
            imgui.Frame(() => { dispatcher.Capture.KeepAlive(); dispatcher.Poll(new SubscriptionConfig(), config); }, () =>
            {
                io.AddKeyEvent(ImGuiKey.GraveAccent, false);
                io.AddKeyEvent(ImGuiKey.ModShift, false);
            });
            imgui.Frame(() => { dispatcher.Capture.KeepAlive(); dispatcher.Poll(new SubscriptionConfig(), config); },
                () => io.AddKeyEvent(ImGuiKey.GraveAccent, true));
            Assert.Single(hud.Fired);
        }

        [Fact]
        public void HotkeyGuard_KeepsOneLifelineBound()
        {
            var config = new FenraVexConfig();
            Assert.True(HotkeyGuard.CanClear(HotkeyAction.ToggleSettings, config.Hotkeys));
            config.FindHotkey(HotkeyAction.ToggleToolbar).Key = 0;
            Assert.False(HotkeyGuard.CanClear(HotkeyAction.ToggleSettings, config.Hotkeys));
            Assert.True(HotkeyGuard.CanClear(HotkeyAction.HideTopmostPlugin, config.Hotkeys));
        }

        [Fact]
        public void Config_SavedAndReadBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "fv-cfg-" + Guid.NewGuid().ToString("N"));
            try
            {
                FenraVexConfig config = ConfigStore.Load(folder);
                config.UiScalePercent = 125;
                config.LogLevel = "Debug";
                config.FindHotkey(HotkeyAction.HideTopmostPlugin).Key = (int)ImGuiKey.F5;
                config.Accounts.Add(new SubscriptionConfig { SubscriptionKey = "acct", ToolbarDockEdge = "Left" });
                config.Accounts[0].PluginEnabled["id-1"] = false;
                config.GlobalPlugins.Add(new Core.Settings.PluginConfiguration { PluginIdRaw = "id-1", Order = 3, Validated = true });
                ConfigStore.Save(config, null);

                FenraVexConfig read = ConfigStore.Load(folder);
                Assert.Equal(125, read.UiScalePercent);
                Assert.Equal("Debug", read.LogLevel);
                Assert.Equal((int)ImGuiKey.F5, read.FindHotkey(HotkeyAction.HideTopmostPlugin).Key);
                Assert.Equal(Enum.GetValues<HotkeyAction>().Length, read.Hotkeys.Count);
                Assert.Equal("Left", read.Accounts[0].ToolbarDockEdge);
                Assert.False(read.Accounts[0].PluginEnabled["id-1"]);
                Assert.Equal(3, read.GlobalPlugins[0].Order);
                // What the loader found out is worked out again on each start, never read from the file.
                Assert.False(read.GlobalPlugins[0].Validated);
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
