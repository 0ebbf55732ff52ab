using System;
using System.Runtime.InteropServices;
using FenraVex.Common;
using ImGuiNET;

namespace FenraVex.Implementation
{
    /// <summary>Tells whether the game itself has a text field focused (its chat line), which vetoes hotkeys.</summary>
    internal interface IGameInputProbe
    {
        bool IsTextInputActive { get; }
    }

    /// <summary>
    /// A hotkey rebind in progress. The settings view keeps it alive every frame it captures; it lapses on its own one
    /// frame after the last KeepAlive, so a closed settings window never leaves hotkeys vetoed.
    /// </summary>
    internal sealed class RebindCapture
    {
        private int keptAliveFrame = -10;

        public bool IsActive => ImGui.GetCurrentContext() != IntPtr.Zero && ImGui.GetFrameCount() - keptAliveFrame <= 1;

        public void KeepAlive()
        {
            keptAliveFrame = ImGui.GetFrameCount();
        }
    }

    /// <summary>What a fired hotkey acts on: the host's windows, toolbar and plugin windows.</summary>
    internal abstract class HudRenderer
    {
        public abstract void HandleHotkey(HotkeyAction action, SubscriptionConfig subscription, FenraVexConfig config);
    }

    /// <summary>One visible top-level ImGui window as the native bridge reports it: its id and the index of its Begin call.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct RootWindowInfo
    {
        public uint Id;
        public int BeginIndex;
    }
}

namespace FenraVex.Native
{
    /// <summary>
    /// The few user32 calls the host makes. Off Windows there is no other window: the process that hosts FenraVex
    /// (the game client or its stand-in) counts as the foreground window, and key state comes from ImGui.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr Win32GetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        private static extern uint Win32GetWindowThreadProcessId(IntPtr window, out int processId);

        [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState")]
        private static extern short Win32GetAsyncKeyState(int key);

        [DllImport("user32.dll", EntryPoint = "SetWindowTextW", CharSet = CharSet.Unicode)]
        private static extern bool Win32SetWindowText(IntPtr window, string text);

        [DllImport("user32.dll", EntryPoint = "GetWindowTextW", CharSet = CharSet.Unicode)]
        private static extern int Win32GetWindowText(IntPtr window, System.Text.StringBuilder text, int capacity);

        private static readonly IntPtr OwnProcessWindow = new IntPtr(1);

        /// <summary>Sets a window's title; off Windows there is no titled window and nothing is set.</summary>
        public static bool SetWindowText(IntPtr window, string text) => OperatingSystem.IsWindows() && Win32SetWindowText(window, text);

        public static int GetWindowText(IntPtr window, System.Text.StringBuilder text, int capacity) =>
            OperatingSystem.IsWindows() ? Win32GetWindowText(window, text, capacity) : 0;

        public static IntPtr GetForegroundWindow()
        {
            return OperatingSystem.IsWindows() ? Win32GetForegroundWindow() : OwnProcessWindow;
        }

        public static uint GetWindowThreadProcessId(IntPtr window, out int processId)
        {
            if (OperatingSystem.IsWindows()) return Win32GetWindowThreadProcessId(window, out processId);
            processId = window == OwnProcessWindow ? Environment.ProcessId : 0;
            return 0;
        }

        /// <summary>Bit 0x8000 set while the key is down. Off Windows only the mouse buttons (1, 2, 4) are known, through ImGui.</summary>
        public static short GetAsyncKeyState(int key)
        {
            if (OperatingSystem.IsWindows()) return Win32GetAsyncKeyState(key);
            int button = key == 1 ? 0 : key == 2 ? 1 : key == 4 ? 2 : -1;
            return button >= 0 && ImGui.GetCurrentContext() != IntPtr.Zero && ImGui.IsMouseDown((ImGuiMouseButton)button)
                ? unchecked((short)0x8000) : (short)0;
        }
    }
}

namespace FenraVex.Ddo.Ui
{
    /// <summary>The screen edge the toolbar is docked to; None when it floats. Stored by name in SubscriptionConfig.ToolbarDockEdge.</summary>
    public enum ToolbarEdge
    {
        None,
        Top,
        Bottom,
        Left,
        Right
    }
}
