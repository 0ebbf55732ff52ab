/*
 * Decides which hotkey actions fire this frame from a snapshot of modifier keys and veto
 * conditions. EnumerateFiredActions checks the vetoes once, then tests each binding's modifiers
 * exactly and asks IsKeyPressed about its key.
 */
using System;
using System.Collections.Generic;
using FenraVex.Common;

namespace FenraVex.Implementation
{
	/// <summary>Inputs that must veto every hotkey at once, gathered once per poll.</summary>
	internal sealed class InputGate
	{
		public bool Ctrl { get; set; }
		public bool Shift { get; set; }
		public bool Alt { get; set; }
		public bool GameWindowForeground { get; set; }
		public bool WantTextInput { get; set; }
		public bool GameTextInput { get; set; }
		public bool ItemActive { get; set; }
		public bool CaptureActive { get; set; }

		/// <summary>Answers whether a key went down this frame.</summary>
		public Func<int, bool> IsKeyPressed { get; set; }
	}

	internal static class HotkeyMatcher
	{
		/// <summary>
		/// Every condition must hold: one focused text field or a running rebind capture blocks all
		/// hotkeys.
		/// </summary>
		public static bool ShouldPollChords(InputGate gate)
		{
			return gate.GameWindowForeground && !gate.WantTextInput && !gate.ItemActive && !gate.GameTextInput && !gate.CaptureActive;
		}

		public static bool Passes(HotkeyBinding hotkey, InputGate gate)
		{
			if (hotkey == null || !hotkey.IsBound)
			{
				return false;
			}

			if (!MatchesChord(hotkey, gate))
			{
				return false;
			}

			// With no IsKeyPressed delegate set, nothing fires.
			return gate.IsKeyPressed != null && gate.IsKeyPressed(hotkey.Key);
		}

		public static List<HotkeyAction> EnumerateFiredActions(IReadOnlyList<HotkeyBinding> hotkeys, InputGate gate)
		{
			var fired = new List<HotkeyAction>();
			if (hotkeys == null || !ShouldPollChords(gate))
			{
				return fired;
			}

			foreach (HotkeyBinding hotkey in hotkeys)
			{
				// Two bindings for one action pressed together add it only once, and a binding
				// whose TryGetAction fails is skipped.
				if (Passes(hotkey, gate) && hotkey.TryGetAction(out HotkeyAction action) && !fired.Contains(action))
				{
					fired.Add(action);
				}
			}

			return fired;
		}

		private static bool MatchesChord(HotkeyBinding hotkey, InputGate gate)
		{
			// Modifiers must match exactly, so a Ctrl+F5 binding does not fire on Ctrl+Shift+F5.
			return hotkey.Ctrl == gate.Ctrl && hotkey.Shift == gate.Shift && hotkey.Alt == gate.Alt;
		}
	}
}
