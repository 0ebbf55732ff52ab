/*
 * Builds a cached, sorted list of input action entries from the enum, and turns action ids and
 * hotkeys into display text. GetEntries builds the list on its first call and reuses it until
 * Invalidate clears it. Each build labels entries through GetLabel; for actions that are not
 * hotbar slots, it also looks up the keymap through FindHotkey and appends FormatHotkey's text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;

namespace AutoFollow;

// Lists input actions with readable labels: hotbar slots first, then other actions that have a bound key.
internal static class InputActionCatalog
{
    public readonly record struct ActionEntry(uint Action, string Label);
    private static List<ActionEntry>? cachedEntries;

    /// <summary>
    /// Keymap lookups happen only while the list is built, so a later binding change shows up only
    /// after Invalidate.
    /// </summary>
    public static IReadOnlyList<ActionEntry> GetEntries() => cachedEntries ??= BuildEntries();

    public static void Invalidate() => cachedEntries = null;

    private static List<ActionEntry> BuildEntries()
    {
        var shortcuts = new List<(int Bar, int Slot, ActionEntry Entry)>();
        var other = new List<ActionEntry>();

        foreach (InputActions action in Enum.GetValues(typeof(InputActions)))
        {
            string name = action.ToString();

            if (name.StartsWith("SHORTCUT_BAR"))
            {
                // Drops the 12-character SHORTCUT_BAR prefix: a name such as SHORTCUT_BAR2_KEY5
                // leaves 2_KEY5, which splits into 2 and 5. Names of any other shape are skipped.
                string[] parts = name[12..].Split(["_KEY"], StringSplitOptions.None);
                if (parts.Length == 2 && int.TryParse(parts[0], out int bar) && int.TryParse(parts[1], out int slot))
                    shortcuts.Add((bar, slot, new ActionEntry((uint)action, GetLabel((uint)action))));
                continue;
            }

            // Actions are left out when they have no hotkey, have a zero key, or the lookup threw.
            var key = FindHotkey(name);
            if (key is { Key: > 0 })
                other.Add(new ActionEntry((uint)action, GetLabel((uint)action) + "  [" + FormatHotkey(key) + "]"));
        }

        // Hotbar entries sort numerically by bar, then by slot, so slot 10 follows slot 9; the
        // other actions sort by their label text.
        return shortcuts
            .OrderBy(static item => item.Bar).ThenBy(static item => item.Slot).Select(static item => item.Entry)
            .Concat(other.OrderBy(static item => item.Label))
            .ToList();
    }

    private static CalroZo.Sdk.Events.HotKeyEventArgs? FindHotkey(string name)
    {
        try { return AutoFollow.AAF.Game()?.Keymap?.GetHotkey(name); }
        catch { return null; }
    }

    public static string GetLabel(uint id)
    {
        // Ids outside the enum get hex text; for example, 42 becomes Action 0x0000002A.
        if (!Enum.IsDefined(typeof(InputActions), id)) return $"Action 0x{id:X8}";
        string name = ((InputActions)id).ToString();
        if (name.StartsWith("SHORTCUT_BAR"))
        {
            var parts = name[12..].Split(["_KEY"], StringSplitOptions.None);
            if (parts.Length == 2 && int.TryParse(parts[0], out int bar) && int.TryParse(parts[1], out int slot))
                return $"Hotbar {bar} - Slot {slot}";
        }
        return string.Join(" ", name.Split('_', StringSplitOptions.RemoveEmptyEntries));
    }

    public static string FormatHotkey(CalroZo.Sdk.Events.HotKeyEventArgs args)
    {
        // Each modifier is prepended in turn, so Shift, Ctrl and Alt together give Alt+Ctrl+Shift+
        // followed by the key name.
        string prefix = ((AutoFollow.Keys)args.Key).ToString();
        if (args.Shift) prefix = "Shift+" + prefix;
        if (args.Control) prefix = "Ctrl+" + prefix;
        if (args.Alt) prefix = "Alt+" + prefix;
        return prefix;
    }
}
