using System;
using log4net;
using FenraVex.Common;
using FenraVex.Native;
using ImGuiNET;

namespace FenraVex.Implementation
{
	/// <summary>
	/// Reads global hotkeys once per frame and runs the bound action for every chord pressed.
	/// Nothing fires while text is being typed, an ImGui item is active, a rebind capture is
	/// running, or the foreground window belongs to another process.
	/// </summary>
	internal sealed class HotkeyDispatcher
	{
		private static readonly ILog log = LogManager.GetLogger("HotkeyDispatcher");

		private readonly HudRenderer renderer;
		private readonly IGameInputProbe probe;
		private string lastError;
		private bool skipNextFrame;
		private readonly InputGate gate = new InputGate();
		private readonly RebindCapture capture = new RebindCapture();

		public HotkeyDispatcher(HudRenderer a, IGameInputProbe b)
		{
			renderer = a;
			probe = b;
			gate.IsKeyPressed = key => ImGui.IsKeyPressed((ImGuiKey)key, false);
		}

		public RebindCapture Capture
		{
			get { return capture; }
		}

		public bool SkipNextFrame
		{
			get { return skipNextFrame; }
			set { skipNextFrame = value; }
		}

		public void Poll(SubscriptionConfig a, FenraVexConfig b)
		{
			// The flag is set by EndRebind, so the key that just finished a capture or a reset is
			// not also read as a hotkey on this same frame.
			if (SkipNextFrame)
			{
				SkipNextFrame = false;
				return;
			}

			// A missing config or hotkey list means nothing to dispatch; this is not an error.
			if (b?.Hotkeys == null)
			{
				return;
			}

			try
			{
				var io = ImGui.GetIO();

				// Modifiers and vetoes are copied once, so every binding in this poll is judged
				// against the same snapshot.
				gate.Ctrl = io.KeyCtrl;
				gate.Shift = io.KeyShift;
				gate.Alt = io.KeyAlt;
				gate.WantTextInput = io.WantTextInput;
				gate.ItemActive = ImGui.IsAnyItemActive();
				gate.GameTextInput = probe.IsTextInputActive;
				gate.CaptureActive = Capture.IsActive;
				gate.GameWindowForeground = IsGameWindowForeground();

				// Each action runs at most once per frame, even if several bindings of it match.
				foreach (HotkeyAction action in HotkeyMatcher.EnumerateFiredActions(b.Hotkeys, gate))
				{
					log.Debug($"Hotkey fired: {action} (textInput={gate.WantTextInput}, itemActive={gate.ItemActive})");
					renderer.HandleHotkey(action, a, b);
				}
			}
			catch (Exception ex)
			{
				// Log each distinct failure once instead of on every frame.
				if (ex.Message != lastError)
				{
					// The message is kept so a repeating failure logs once; a different message
					// logs again.
					lastError = ex.Message;
					log.Error("Hotkey dispatch failed.", ex);
				}
			}
		}

		/// <summary>
		/// True when the foreground window belongs to this process.
		/// </summary>
		private static bool IsGameWindowForeground()
		{
			IntPtr window = NativeMethods.GetForegroundWindow();
			if (window == IntPtr.Zero)
			{
				return false;
			}

			// A window owned by any other process, including another client, does not count as the
			// game window.
			NativeMethods.GetWindowThreadProcessId(window, out int pid);
			return pid == Environment.ProcessId;
		}
	}
}
