/*
 * Turns configured follower hotbar bindings into shortcut commands sent to followers. Rebuild
 * walks the character's followers, hotbars, slots and bindings to build two tables, one keyed by
 * input action id and one holding key gestures. It then swaps both tables in under a lock.
 * HandleInput first tries the henchman-bar naming route and falls back to the id table, while
 * HandleHotkey tests every gesture. Both send through Play, copying the table under the lock and
 * sending outside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;

namespace AutoFollow;

/// <summary>Routes bound inputs and key gestures to follower shortcut-bar slots.</summary>
internal static class ShortcutOutputRouter
{
    /// <summary>
    /// Bar and slot are forwarded to the follower exactly as configured, with no offset.
    /// </summary>
    private readonly record struct Output(ulong FollowerId, int Bar, int Slot);
    private static Dictionary<uint, List<Output>> outputsByInput = new();
    private static List<(HotKeyBinding Gesture, Output Output)> gestureOutputs = new();
    private static readonly object syncRoot = new();
    public static void Rebuild()
    {
        var map = new Dictionary<uint, List<Output>>();
        var physical = new List<(HotKeyBinding, Output)>();
        foreach (var follower in AutoFollow.AAF.Character?.Followers ?? Enumerable.Empty<FollowerEntry>())
            foreach (var bar in follower?.Hotbars ?? Enumerable.Empty<HotbarMapping>())
                foreach (var slot in bar?.Slots ?? Enumerable.Empty<SlotMapping>())
                {
                    var output = new Output(follower.CharacterId, bar.Index, slot.Index);
                    foreach (var action in slot?.Bindings ?? Enumerable.Empty<SlotBinding>())
                    {
                        if (action is null) continue;
                        // A binding with an input id goes only into the id table, even when it
                        // also carries a key. When several slots share one id, each of them gets a
                        // send.
                        if (action.InputId.HasValue) { if (!map.TryGetValue(action.InputId.Value, out var l)) map[action.InputId.Value] = l = new(); l.Add(output); }
                        else if (action.Key is { } hotkey && hotkey.Key != 0) physical.Add((hotkey, output));
                    }
                }
        // Both tables are built off to the side and replaced together, so a reader sees either the
        // old pair or the new pair, never a mix.
        lock (syncRoot) { outputsByInput = map; gestureOutputs = physical; }
    }
    public static void HandleInput(uint input)
    {
        // Once a henchman-bar action reaches at least one follower, the id table is not consulted.
        if (TryPlayHenchmanBar(input)) return;
        List<Output>? targets;
        lock (syncRoot) { if (!outputsByInput.TryGetValue(input, out var l) || l.Count == 0) return; targets = l.ToList(); }
        foreach (var target in targets)
        {
            Play(target);
        }
    }
    private static bool TryPlayHenchmanBar(uint input)
    {
        if (!System.Enum.IsDefined(typeof(CalroZo.Sdk.Ddo.Enums.InputActions), input)) return false;
        string name = ((CalroZo.Sdk.Ddo.Enums.InputActions)input).ToString();
        if (!name.StartsWith("HENCHMAN_BAR")) return false;
        // The 12 characters removed are the HENCHMAN_BAR prefix, so a name such as
        // HENCHMAN_BAR1_KEY3 gives bar 1 and slot 3.
        var parts = name.Substring(12).Split(["_KEY"], System.StringSplitOptions.None);
        if (parts.Length != 2 || !int.TryParse(parts[0], out int bar) || !int.TryParse(parts[1], out int slot)) return false;
        bool played = false;
        foreach (var follower in AutoFollow.AAF.Character?.Followers ?? System.Linq.Enumerable.Empty<FollowerEntry>())
            if (follower?.Hotbars?.FirstOrDefault(r => r?.Render == true && r.HirelingNumber == bar) is { } source)
            {
                // The hotbar used is the follower's first one that renders and has a hireling
                // number equal to bar. The slot goes out as slot minus one, so KEY3 sends 2.
                FollowerBroadcast.SendTo(follower.CharacterId, FollowerCommand.UseShortcut, (ulong)source.Index, (ulong)(slot - 1), 0);
                played = true;
            }
        return played;
    }
    public static void HandleHotkey(HotKeyEventArgs args)
    {
        List<(HotKeyBinding Gesture, Output Output)> physical;
        // Returns at once when no gestures are bound; otherwise every matching gesture fires, so
        // one key press can drive several followers.
        lock (syncRoot) { if (gestureOutputs.Count == 0) return; physical = gestureOutputs.ToList(); }
        foreach (var item in physical)
        {
            if (item.Gesture.Matches(args))
                Play(item.Output);
        }
    }
    public static bool IsGestureBound(HotKeyEventArgs args)
    {
        lock (syncRoot)
        {
            // Iterates the live list while holding the lock instead of copying it, since it only
            // reads and sends nothing.
            foreach (var item in gestureOutputs)
            {
                if (item.Gesture.Matches(args))
                    return true;
            }
        }
        return false;
    }
    private static void Play(Output o) { FollowerBroadcast.SendTo(o.FollowerId, FollowerCommand.UseShortcut, (ulong)o.Bar, (ulong)o.Slot, 0); }
}
