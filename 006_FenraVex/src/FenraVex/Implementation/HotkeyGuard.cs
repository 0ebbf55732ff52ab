/*
 * Checks that at least one of the two actions that reopen the overlay stays bound, matching
 * bindings by the action's enum name.
 */
using System;
using System.Collections.Generic;
using FenraVex.Common;

namespace FenraVex.Implementation
{
	/// <summary>
	/// Keeps a way back into the overlay bound: Toggle Settings and the bar toggle may not both
	/// be cleared.
	/// </summary>
	internal static class HotkeyGuard
	{
		public static bool AnyLifelineBound(IReadOnlyList<HotkeyBinding> hotkeys)
		{
			return Enumerates(hotkeys, HotkeyAction.ToggleSettings) || Enumerates(hotkeys, HotkeyAction.ToggleToolbar);
		}

		/// <summary>
		/// Clearing one of the pair is allowed only while the other is bound; any other action can
		/// always be cleared.
		/// </summary>
		public static bool CanClear(HotkeyAction action, IReadOnlyList<HotkeyBinding> hotkeys)
		{
			if (action == HotkeyAction.ToggleSettings)
			{
				return Enumerates(hotkeys, HotkeyAction.ToggleToolbar);
			}

			if (action == HotkeyAction.ToggleToolbar)
			{
				return Enumerates(hotkeys, HotkeyAction.ToggleSettings);
			}

			return true;
		}

		public static bool NoLifelineBound(IReadOnlyList<HotkeyBinding> hotkeys)
		{
			return !AnyLifelineBound(hotkeys);
		}

		private static bool Enumerates(IReadOnlyList<HotkeyBinding> hotkeys, HotkeyAction action)
		{
			if (hotkeys == null)
			{
				return false;
			}

			// Bindings hold the action as text, so the enum is compared by its name; null entries
			// and unbound bindings are skipped.
			string name = action.ToString();
			foreach (HotkeyBinding h in hotkeys)
			{
				if (h != null && h.Action == name && h.IsBound)
				{
					return true;
				}
			}

			return false;
		}
	}
}
