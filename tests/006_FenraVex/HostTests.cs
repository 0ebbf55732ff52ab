using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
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
    /// <summary>A plugins folder holding the sample plugin, and the host state the jobs share (one host per process).</summary>
    public sealed class PluginsFolder : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "fv-host-" + Guid.NewGuid().ToString("N"));
        public readonly string Folder;
        public readonly string Library;

        public PluginsFolder()
        {
            Folder = Path.Combine(Root, "plugins", "Sample");
            Directory.CreateDirectory(Folder);
            Library = Path.Combine(Folder, "SamplePlugin.dll");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "sample-plugin", "SamplePlugin.dll"), Library);
            PluginCatalog.PluginsFolder = Path.Combine(Root, "plugins");
            FenraVex.Core.Program.Configuration = ConfigStore.Load(Path.Combine(Root, "config"));
        }

        public BundleManifest Manifest(params string[] files) => new BundleManifest
        {
            FormatVersion = 1,
            PluginName = "Sample",
            Entries = files.Select(file => new BundleManifestEntry
            {
                Path = Path.GetFileName(file),
                Sha256 = Convert.ToHexString(SHA256.HashData(File.ReadAllBytes(file))).ToLowerInvariant()
            }).ToList()
        };

        /// <summary>The table row of the sample plugin, as the catalog finds it.</summary>
        internal Plugin Container()
        {
            FenraVexConfig config = FenraVex.Core.Program.Configuration;
            PluginConfiguration row = EffectivePlugins.For(config, "acct").Single(each => each.AssemblyFile == Library);
            var plugin = new Plugin();
            plugin.Bind(row);
            return plugin;
        }

        public void Dispose()
        {
            try { Directory.Delete(Root, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }

    [CollectionDefinition("host")]
    public class HostCollection
    {
    }

    [Collection("host")]
    public class HostTests : IClassFixture<PluginsFolder>
    {
        private readonly PluginsFolder plugins;

        public HostTests(PluginsFolder plugins)
        {
            this.plugins = plugins;
        }

        [Fact]
        public void RenderPath_DrawsAFrameInAHeadlessContext()
        {
            using var imgui = new HeadlessImGui();
            var provider = new DdoComProvider();
            imgui.Frame(() => provider.RenderFrame((long)imgui.Context));
            ImDrawDataPtr data = imgui.Frame(() => provider.RenderFrame((long)imgui.Context));
            Assert.True(data.CmdListsCount > 0);
            Assert.True(data.TotalVtxCount > 0);
        }

        [Fact]
        public void BridgeCheck_RefusesHereAndDrawsNothing()
        {
            using var imgui = new HeadlessImGui();
            var provider = new DdoComProvider();
            Assert.Contains("dndpl.dll", provider.GetCompatibilityError());
            ImDrawDataPtr data = imgui.Frame(() => provider.ImGui_Render((long)imgui.Context));
            Assert.Equal(0, data.CmdListsCount);
            Assert.False(provider.OnChatSubmit(0));
        }

        [Fact]
        public void Plugin_FoundRefusedByTheGateThenLoadedAndInitializedBehindIt()
        {
            Plugin plugin = plugins.Container();
            Assert.Equal("SamplePlugin", plugin.GetDisplayName());
            Assert.False(plugin.LoadAssembly());
            Assert.True(plugin.GetConfiguration().Incompatible || plugin.IsAuthFailed());
            Assert.False(string.IsNullOrEmpty(plugin.GetConfiguration().IncompatibleReason));

            Assert.True(plugin.LoadVerified(PluginTrustVerdict.Allow(null, plugins.Folder, plugins.Manifest(plugins.Library))));
            Assert.True(plugin.GetConfiguration().Validated);
            Assert.Equal("Sample", plugin.GetDisplayName());
            var host = new FenraVex.Core.Program(TestWorld.Create());
            host.InitializePlugin(plugin.GetPlugin(), plugins.Folder);
            try
            {
                // Initialized: its chat command is registered and answers through the host's queues.
                줅.PresentHook.DrainShimAddress = 1;
                ChatTests.DrainPrinted(int.MaxValue, 0);
                IntPtr line = Marshal.StringToHGlobalUni("/sample hello");
                try { Assert.True(host.OnChatSubmit((ulong)line)); }
                finally { Marshal.FreeHGlobal(line); }
                ulong printed = 0;
                for (int i = 0; i < 200 && printed == 0; i++) { Thread.Sleep(10); printed = host.GetChatPrintRequest(); }
                Assert.NotEqual(0ul, printed);
                Assert.Equal("sample: hello", Marshal.PtrToStringUni((IntPtr)(long)printed + 8, Marshal.ReadInt32((IntPtr)(long)printed, 4)));
                host.ReleasePointer(printed);
            }
            finally
            {
                host.Stop_Plugin(plugin.GetPlugin());
                plugin.Unload_Plugin();
            }

            Assert.False(ChatCommandRegistryHas("sample"));
        }

        [Fact]
        public unsafe void GameMessage_DeliveredThroughTheHost_ReachesTheLoadedPluginsEvent()
        {
            Plugin plugin = plugins.Container();
            Assert.True(plugin.LoadVerified(PluginTrustVerdict.Allow(null, plugins.Folder, plugins.Manifest(plugins.Library))));
            var host = new FenraVex.Core.Program(TestWorld.Create());
            host.InitializePlugin(plugin.GetPlugin(), plugins.Folder);
            // A hotbar slot update (group 0x4ae, id 1) for raw slot 47, as the client hands it over with opcode 189.
            byte[] message = Convert.FromHexString("AE040000010000000000001003000200000077000000000000503412007001000000050003002F000000");
            try
            {
                줅.PresentHook.DrainShimAddress = 1;
                ChatTests.DrainPrinted(int.MaxValue, 0);
                fixed (byte* bytes = message)
                {
                    var native = new 죛.좰 { div = 189, length = (uint)message.Length, data = bytes };
                    host.OnDeliverLocal((NativeEvent*)&native, 0);
                }
                ulong printed = 0;
                for (int i = 0; i < 200 && printed == 0; i++) { Thread.Sleep(10); printed = host.GetChatPrintRequest(); }
                Assert.NotEqual(0ul, printed);
                Assert.Equal("sample: hotbar 4/7", Marshal.PtrToStringUni((IntPtr)(long)printed + 8, Marshal.ReadInt32((IntPtr)(long)printed, 4)));
                host.ReleasePointer(printed);
            }
            finally
            {
                host.Stop_Plugin(plugin.GetPlugin());
                plugin.Unload_Plugin();
            }
        }

        [Fact]
        public void Settings_LogLevelAndWindowTitleFormatApply()
        {
            using var imgui = new HeadlessImGui();
            var provider = new DdoComProvider();
            FenraVexConfig config = FenraVex.Core.Program.Configuration;
            var root = ((log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository()).Root;
            config.LogLevel = "DEBUG";
            imgui.Frame(() => provider.RenderFrame((long)imgui.Context));
            Assert.Equal(log4net.Core.Level.Debug, root.Level);
            config.LogLevel = "warning";
            imgui.Frame(() => provider.RenderFrame((long)imgui.Context));
            Assert.Equal(log4net.Core.Level.Warn, root.Level);

            // UI and font size: sizes scale from the style first seen, colours stay.
            float padding = ImGui.GetStyle().WindowPadding.X;
            Vector4 text = ImGui.GetStyle().Colors[(int)ImGuiCol.Text];
            FenraVex.Ui.StyleScaling.Apply(1.5f, 1.25f);
            FenraVex.Ui.StyleScaling.Apply(1.5f, 1.25f);
            Assert.Equal(padding * 1.5f, ImGui.GetStyle().WindowPadding.X, 3);
            Assert.Equal(text, ImGui.GetStyle().Colors[(int)ImGuiCol.Text]);
            Assert.Equal(1.25f, ImGui.GetIO().FontGlobalScale);

            config.WindowTitleEnabled = true;
            config.WindowTitleShowProcessId = true;
            string title = FenraVex.WindowTitle.WindowTitleUpdater.BuildTitle(config, "FenraVex client");
            Assert.Equal("FenraVex client (" + Environment.ProcessId + ")", title);
            config.WindowTitleEnabled = false;
            config.WindowTitleShowProcessId = false;
        }

        private static bool ChatCommandRegistryHas(string token) => 죭.ChatCommandRegistry.TryFind(token, out _);
    }
}
