using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using FenraVex.Common;
using FenraVex.Common.Trust;
using FenraVex.Core;
using FenraVex.Core.Settings;
using FenraVex.Ddo;
using FenraVex.Interaction;
using ImGuiNET;
using Xunit;

namespace FenraVex.Tests
{
    [Collection("host")]
    public class ManagerTests : IClassFixture<PluginsFolder>
    {
        private readonly PluginsFolder plugins;

        public ManagerTests(PluginsFolder plugins)
        {
            this.plugins = plugins;
        }

        /// <summary>The host with the sample plugin loaded behind the trust gate, as the settings window sees it.</summary>
        private (FenraVex.Core.Program Host, Plugin Plugin, SubscriptionConfig Account) Started()
        {
            FenraVexConfig config = FenraVex.Core.Program.Configuration;
            var account = config.Accounts.FirstOrDefault(each => each.SubscriptionKey == "acct");
            if (account == null) config.Accounts.Add(account = new SubscriptionConfig { SubscriptionKey = "acct" });
            Plugin plugin = plugins.Container();
            Assert.True(plugin.LoadVerified(PluginTrustVerdict.Allow(null, plugins.Folder, plugins.Manifest(plugins.Library))));
            var host = new FenraVex.Core.Program(TestWorld.Create());
            PluginManager.Instance.Initialize(host, account, new List<Plugin> { plugin });
            return (host, plugin, account);
        }

        [Fact]
        public void Frame_CallsEachPluginsRenderAndFrameStep()
        {
            var (host, plugin, _) = Started();
            host.InitializePlugin(plugin.GetPlugin(), plugins.Folder);
            using var imgui = new HeadlessImGui();
            var provider = new DdoComProvider();
            Type sample = plugin.GetPlugin().GetType();
            int renders = (int)sample.GetField("Renders").GetValue(null), frames = (int)sample.GetField("Frames").GetValue(null);
            imgui.Frame(() => provider.RenderFrame((long)imgui.Context));
            imgui.Frame(() => provider.RenderFrame((long)imgui.Context));
            Assert.Equal(renders + 2, (int)sample.GetField("Renders").GetValue(null));
            Assert.Equal(frames + 2, (int)sample.GetField("Frames").GetValue(null));
            host.Stop_Plugin(plugin.GetPlugin());
            plugin.Unload_Plugin();
        }

        [Fact]
        public void Settings_DisableEnableReorderRemoveAndReload()
        {
            var (host, plugin, account) = Started();
            FenraVexConfig config = FenraVex.Core.Program.Configuration;
            string id = plugin.GetConfiguration().PluginIdRaw;

            Assert.True(PluginManager.Instance.DisablePluginTry(plugin));
            Assert.Null(plugin.GetPlugin());
            Assert.False(account.PluginEnabled[id]);
            Assert.False(ConfigStore.Load(Path.GetDirectoryName(config.FilePath)).Accounts.Single(each => each.SubscriptionKey == "acct").PluginEnabled[id]);

            // Enabling runs the trust gate again, which refuses here: the switch rolls back.
            Assert.False(PluginManager.Instance.EnablePluginTry(plugin));
            Assert.False(account.PluginEnabled[id]);

            // Reorder among two plugins (a failed one takes no part).
            plugin = plugins.Container();
            var other = new Plugin();
            other.Bind(new PluginConfiguration { PluginIdRaw = "other", Order = plugin.GetConfiguration().Order + 1, Enabled = true, AssemblyFile = plugins.Library });
            config.GlobalPlugins.Add(new PluginConfiguration { PluginIdRaw = "other", Order = other.GetConfiguration().Order, AssemblyFile = plugins.Library });
            PluginManager.Instance.Initialize(host, account, new List<Plugin> { plugin, other });
            Assert.True(PluginManager.Instance.MoveEarly(other));
            Assert.Equal(new[] { "other", id }, PluginManager.Instance.OrderedPlugins.Select(each => each.GetConfiguration().PluginIdRaw));
            Assert.Equal(new[] { "other", id }, ConfigStore.Load(Path.GetDirectoryName(config.FilePath)).GlobalPlugins.OrderBy(each => each.Order).Select(each => each.PluginIdRaw));

            Assert.True(PluginManager.Instance.RemovePluginTry(other));
            Assert.DoesNotContain(config.GlobalPlugins, each => each.PluginIdRaw == "other");
            Assert.Single(PluginManager.Instance.Plugins);

            // Reload finds the plugins folder again and keeps the tracked plugin.
            PluginManager.Instance.RefreshFromConfig();
            Assert.Single(PluginManager.Instance.Plugins);
            Assert.Same(plugin, PluginManager.Instance.Plugins[0]);
        }

        [Fact]
        public void Loader_FailedInitializeRollsBack()
        {
            var (host, plugin, account) = Started();
            string marker = Path.Combine(plugins.Folder, "fail-initialize");
            File.WriteAllText(marker, "");
            try
            {
                plugin.IsActive = false;
                Assert.False(PluginManager.Instance.EnablePluginTry(plugin));
                Assert.True(plugin.IsFailed);
                Assert.Null(plugin.GetPlugin());
                Assert.False(account.PluginEnabled[plugin.GetConfiguration().PluginIdRaw]);
                FenraVexConfig saved = ConfigStore.Load(Path.GetDirectoryName(FenraVex.Core.Program.Configuration.FilePath));
                Assert.False(saved.GlobalPlugins.Single(each => each.PluginIdRaw == plugin.GetConfiguration().PluginIdRaw).Enabled);
            }
            finally
            {
                File.Delete(marker);
            }
        }

        [Fact]
        public void Loader_RefusesAnUnsafeLibraryAndOneMissingFromTheManifest()
        {
            Plugin plugin = plugins.Container();
            // Not in the manifest.
            string other = TestAssemblies.Write(plugins.Folder, "Helper");
            Assert.False(plugin.LoadVerified(PluginTrustVerdict.Allow(null, plugins.Folder, plugins.Manifest(other))));
            Assert.Contains("manifest", plugin.GetLastError());
            Assert.Null(plugin.GetPlugin());

            // In the manifest, but reading other processes' memory.
            string reader = TestAssemblies.Write(Path.Combine(plugins.Root, "plugins", "Reader"), "Reader", readsOtherProcesses: true);
            var unsafePlugin = new Plugin();
            unsafePlugin.Bind(new PluginConfiguration { PluginIdRaw = "reader", AssemblyFile = reader, Enabled = true });
            Assert.False(unsafePlugin.LoadVerified(PluginTrustVerdict.Allow(null, Path.GetDirectoryName(reader), plugins.Manifest(reader))));
            Assert.Contains("security", unsafePlugin.GetLastError());
            Assert.Null(unsafePlugin.GetPlugin());
        }

        [Fact]
        public async Task UpdateCheck_ComparesPluginMetadataWithTheChannel()
        {
            using var listener = new HttpListener();
            int port = 0;
            for (int candidate = 47100; candidate < 47200 && port == 0; candidate++)
            {
                try
                {
                    listener.Prefixes.Clear();
                    listener.Prefixes.Add($"http://127.0.0.1:{candidate}/");
                    listener.Start();
                    port = candidate;
                }
                catch (HttpListenerException)
                {
                }
            }

            _ = Task.Run(async () =>
            {
                HttpListenerContext request = await listener.GetContextAsync();
                byte[] body = Encoding.UTF8.GetBytes("{\"CurrentVersion\":\"1.2.0\"}");
                request.Response.OutputStream.Write(body, 0, body.Length);
                request.Response.Close();
            });
            string metadata = Path.Combine(plugins.Folder, "plugin.metadata");
            File.WriteAllText(metadata, "{\"UpdateSource\":\"http://127.0.0.1:" + port + "/sample\",\"CurrentVersion\":\"1.1.0\"}");
            try
            {
                Plugin plugin = plugins.Container();
                await PluginUpdateWatcher.CheckOnceAsync(new[] { plugin });
                Assert.Equal("1.2.0", plugin.LatestVersion);
                Assert.True(plugin.UpdateAvailable);
                // Once the installed version catches up, the marker goes.
                File.WriteAllText(metadata, "{\"UpdateSource\":\"http://127.0.0.1:" + port + "/sample\",\"CurrentVersion\":\"1.2.0\"}");
                PluginUpdateWatcher.RefreshInstalledVersions(new[] { plugin });
                Assert.False(plugin.UpdateAvailable);
            }
            finally
            {
                File.Delete(metadata);
            }
        }

        [Fact]
        public void Hotkeys_ActOnSettingsPluginsAndBar()
        {
            var (host, plugin, account) = Started();
            host.InitializePlugin(plugin.GetPlugin(), plugins.Folder);
            FenraVexConfig config = FenraVex.Core.Program.Configuration;
            bool settings = false;
            var stack = new WindowStack(() => settings = !settings);
            using var imgui = new HeadlessImGui();
            imgui.Frame(() =>
            {
                stack.BeginFrame();
                int before = stack.Depth();
                plugin.GetPlugin().ImGui_Render();
                stack.Balance(plugin, before, stack.Depth());
                stack.EndFrame();
            });

            stack.HandleHotkey(HotkeyAction.ToggleSettings, account, config);
            Assert.True(settings);
            Assert.True(plugin.IsVisible);
            stack.HandleHotkey(HotkeyAction.HideTopmostPlugin, account, config);
            Assert.False(plugin.IsVisible);
            plugin.IsVisible = true;
            stack.HandleHotkey(HotkeyAction.ToggleAllPlugins, account, config);
            Assert.False(plugin.IsVisible);
            stack.HandleHotkey(HotkeyAction.ToggleAllPlugins, account, config);
            Assert.True(plugin.IsVisible);

            stack.HandleHotkey(HotkeyAction.ToggleToolbar, account, config);
            Assert.False(account.ToolbarVisible);
            account.ToolbarDockEdge = "Left";
            stack.HandleHotkey(HotkeyAction.ResetToolbar, account, config);
            Assert.True(account.ToolbarVisible);
            Assert.Equal("None", account.ToolbarDockEdge);
            // With neither lifeline bound the bar can't be hidden.
            config.FindHotkey(HotkeyAction.ToggleSettings).Key = 0;
            config.FindHotkey(HotkeyAction.ToggleToolbar).Key = 0;
            stack.HandleHotkey(HotkeyAction.ToggleToolbar, account, config);
            Assert.True(account.ToolbarVisible);
            config.Hotkeys = HotkeyDefaults.Create();

            host.Stop_Plugin(plugin.GetPlugin());
            plugin.Unload_Plugin();
        }
    }
}
