using System;
using System.Collections.Generic;
using System.Numerics;
using FenraVex.Common;
using FenraVex.Common.Trust;
using FenraVex.Core;
using FenraVex.Ddo.Ui;
using FenraVex.Interaction;
using FenraVex.Plugins;
using FenraVex.Ui;
using ImGuiNET;
using Xunit;

namespace FenraVex.Tests
{
    [Collection("host")]
    public class ToolbarTests : IClassFixture<PluginsFolder>
    {
        private readonly PluginsFolder plugins;

        public ToolbarTests(PluginsFolder plugins)
        {
            this.plugins = plugins;
        }

        [Fact]
        public void Toolbar_ButtonTogglesItsPluginsWindow()
        {
            Plugin plugin = plugins.Container();
            Assert.True(plugin.LoadVerified(PluginTrustVerdict.Allow(null, plugins.Folder, plugins.Manifest(plugins.Library))));
            try
            {
                var account = new SubscriptionConfig { ToolbarDockingEnabled = false };
                var config = new FenraVexConfig();
                var toolbar = new ToolbarRenderer();
                bool settings = false;
                var stack = new WindowStack(() => settings = !settings);
                var helpers = new List<IToolbarHelper> { plugin };
                using var imgui = new HeadlessImGui();
                ImGuiIOPtr io = ImGui.GetIO();
                float icon = ToolbarLayout.ClampIconSize(config.ScaledToolbarIconSize, io.DisplaySize);
                var layout = new ToolbarLayout(ToolbarEdge.None, 1, icon);
                Vector2 origin = new Vector2(account.ToolbarLocation.X, account.ToolbarLocation.Y);
                Vector2 slot = origin + (layout.Slot(0).Min + layout.Slot(0).Max) / 2;
                Action draw = () => toolbar.Render(helpers, account, () => settings = !settings, config, stack);

                Assert.True(plugin.IsVisible);
                imgui.Frame(draw, () => io.AddMousePosEvent(slot.X, slot.Y));
                imgui.Frame(draw);
                imgui.Frame(draw, () => io.AddMouseButtonEvent(0, true));
                imgui.Frame(draw, () => io.AddMouseButtonEvent(0, false));
                Assert.False(plugin.IsVisible);
                imgui.Frame(draw, () => io.AddMouseButtonEvent(0, true));
                imgui.Frame(draw, () => io.AddMouseButtonEvent(0, false));
                Assert.True(plugin.IsVisible);
                Assert.False(settings);
            }
            finally
            {
                plugin.Unload_Plugin();
            }
        }
    }
}
