using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using CalroZo.Sdk;
using FenraVex.Common;
using FenraVex.Core;
using FenraVex.Platform;
using ImGuiNET;
using log4net;

namespace FenraVex.Ddo
{
    /// <summary>What the game client's native bridge calls on the host (COM, one instance per client).</summary>
    [ComVisible(true)]
    [Guid("5b7b2b0e-3c55-4a3a-9d0e-6a8f4f2d1c41")]
    public interface IDdoComProvider : IDisposable
    {
        void Initialize();
        void GameLoop();
        void ImGui_Render(long context);
        bool OnChatSubmit(ulong textPointer);
        ulong GetCommand();
        ulong GetChatPrintRequest();
        ulong GetChatSendRequest();
        ulong GetExamineRequest();
        ulong GetInput();
        ulong GetHotbarRequest();
        void ReleasePointer(ulong pointer);
        void OnDeliverLocal(ulong data, long objectId);
        void OnDeliverRemote(ulong data);
        void OnUserInput(uint action, uint state, long objectId);
        void OnUseObject(long objectId);
        void OnReceiveInput(uint message, ulong wParam, long lParam);
        void HotbarPointerUpdate(ulong pointer);
        ulong GetWorldDrawGeometry();
        void SetWorldDrawStatus(int status);
        void SetWorldDrawTiming(double gpuMs, double cpuMs);
        bool GetAssetOverridesEnabled();
        int GetAssetOverrideGeneration();
        ulong GetOverriddenDids();
        ulong GetAssetOverrideData(uint did);
        string GetCompatibilityError();
        bool GetShowDemoWindow();
    }

    /// <summary>Head of a game message the bridge delivers; div is its opcode, the body follows.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NativeEvent
    {
        public uint div;
    }

    public partial class DdoComProvider
    {
        /// <summary>Stores the ImGui layout of this account when ImGui says it changed.</summary>
        private static void SaveLayoutIfDirty()
        {
            ImGuiIOPtr io = ImGui.GetIO();
            if (_layoutStore == null || !io.WantSaveIniSettings) return;
            try
            {
                _layoutStore.Save(ImGui.SaveIniSettingsToMemory());
            }
            catch (Exception e)
            {
                Logger.Warn("Saving this account's ImGui layout failed.", e);
            }

            io.WantSaveIniSettings = false;
        }
    }
}

namespace FenraVex.Platform
{
    /// <summary>Blocks until the game has a logged-in character (or the client exits).</summary>
    internal static class LoginGate
    {
        public static bool WaitForLogin()
        {
            while (!ClientShutdown.IsInProgress())
            {
                try
                {
                    if (Program.Current?.GameData?.GetCurrentCharacterId() is ulong id && id != 0) return true;
                }
                catch (Exception)
                {
                }

                Thread.Sleep(250);
            }

            return false;
        }
    }

    /// <summary>What the host does once at start: its configuration and its folders.</summary>
    internal static class StartupTasks
    {
        public static void Run()
        {
            string hostDirectory = Path.GetDirectoryName(typeof(StartupTasks).Assembly.Location);
            if (Program.Configuration == null)
                Program.LoadConfiguration(hostDirectory);
            Directory.CreateDirectory(PluginCatalog.PluginsFolder);
        }
    }

    /// <summary>The host's hooks into the client: its own chat command (/dh).</summary>
    internal static class ClientHooks
    {
        public static void Install() => 죭.DhChatCommands.Ensure();
    }
}

namespace FenraVex.Interaction
{
    /// <summary>Windows drawn over the game for the host itself, after the plugins' (the game window's title is one).</summary>
    internal static class OverlayWindows
    {
        public static void Render(Program provider, FenraVexConfig config)
        {
            FenraVex.WindowTitle.WindowTitleUpdater.Update(provider?.GameData, config);
        }
    }

    /// <summary>The "Appearance" part of the settings tab: the game window's title.</summary>
    internal static class AppearanceSettings
    {
        public static void Render(FenraVexConfig config)
        {
            FenraVex.WindowTitle.WindowTitleSettingsPanel.Draw(config);
        }
    }

    /// <summary>The Performance tab's event rows: one per plugin event provider.</summary>
    internal static class EventStatistics
    {
        public static void Fill(List<EventStats> stats)
        {
            줅.EventHub.줅(stats);
        }
    }
}

namespace FenraVex
{
    /// <summary>One plugin's event queue at one moment: what it was handed, what waits and runs, against its cap.</summary>
    internal sealed class EventStats
    {
        private readonly IPlugin plugin;
        private readonly int queued, running, peak, held, cap;
        private readonly long dispatched;

        public EventStats(IPlugin plugin, int queued, int running, int peak, int held, long dispatched, int cap)
        {
            this.plugin = plugin;
            this.queued = queued;
            this.running = running;
            this.peak = peak;
            this.held = held;
            this.dispatched = dispatched;
            this.cap = cap;
        }

        public IPlugin GetPlugin() => plugin;
        public int GetQueued() => queued;
        public int GetRunning() => running;
        public int GetPeak() => peak;
        public int GetHeld() => held;
        public long GetDispatched() => dispatched;
        public int GetCap() => cap;
    }
}

namespace FenraVex
{
    /// <summary>A window message the client's mouse hook passed on.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct HookMessage
    {
        public uint Message;
        public nint WParam;
        public nint LParam;
    }

    /// <summary>Receives the client's mouse messages from its hook.</summary>
    internal interface IMouseHookHandler
    {
        void OnMouseMessage(ref HookMessage msg, uint wParam, CalroZo.Sdk.Windows.POINT pt);
        void OnLowLevelMouse(CalroZo.Sdk.Windows.MSLLHOOKSTRUCT_INPROC data);
        CalroZo.Sdk.Windows.POINT HotSpot { get; }
        bool IsEnabled { get; }
    }
}
