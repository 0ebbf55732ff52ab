/*
 * The hotbar reader: the client's 20 bars of 10 slots, read from the slot records at the pointer the
 * bridge hands over (HotbarPointerUpdate), in bar order. The game data provider reads it under its
 * short names (줅.죻) and the hotbar click handler under these. Which page the main bar shows, no
 * file holds.
 */
using System;
using System.Linq;
using CalroZo.Sdk.Ddo;
using FenraVex.Platform;

namespace FenraVex.Shortcuts
{
    /// <summary>The shortcut types the hotbar code names: empty, item, weapon set.</summary>
    internal enum Marker
    {
        None = 0,
        Item = 2,
        WeaponSet = 18,
    }

    internal static class Hotbar
    {
        public const int Bars = 20;
        public const int SlotsPerBar = 10;

        /// <summary>The page the main bar (ShortcutsBar) shows; null while it cannot be read.</summary>
        public static int? GetCurrentQuickBarSelectedIndex() => null;

        internal static class Session
        {
            /// <summary>Every slot, bar * 10 + slot; all null while the client's hotbar cannot be read.</summary>
            public static unsafe IHotbarSlot[] Slots
            {
                get
                {
                    IHotbarSlot[] slots = new IHotbarSlot[Bars * SlotsPerBar];
                    nint records = HotbarBridge.Pointer;
                    if (records == IntPtr.Zero || !global::줅.ClientMemory.줅(records, (long)slots.Length * sizeof(global::죛.줘)))
                        return slots;
                    global::죛.줘* record = (global::죛.줘*)records;
                    for (uint index = 0; index < slots.Length; index++)
                        slots[index] = new global::죛.HotbarSlot(record[index], index / SlotsPerBar, index % SlotsPerBar);
                    return slots;
                }
            }

            /// <summary>The session ended: the hotbar pointer is stale until the bridge hands over the next.</summary>
            public static void Clear() => HotbarBridge.SetPointer(IntPtr.Zero);
        }

        internal static class Debug
        {
            public static string DescribeActionSources()
            {
                IHotbarSlot[] slots = Session.Slots;
                return $"hotbar records at 0x{(long)HotbarBridge.Pointer:X}, {slots.Count(slot => slot != null && slot.ShortcutType != 0)} slots set, main bar page {GetCurrentQuickBarSelectedIndex()?.ToString() ?? "unknown"}";
            }
        }
    }
}

namespace 줅
{
    /// <summary>The hotbar reader under the provider's short names.</summary>
    internal static class 죻
    {
        public static CalroZo.Sdk.Ddo.IHotbarSlot[] 죗() => FenraVex.Shortcuts.Hotbar.Session.Slots;

        public static int? 죮() => FenraVex.Shortcuts.Hotbar.GetCurrentQuickBarSelectedIndex();

        public static void 줅() => FenraVex.Shortcuts.Hotbar.Session.Clear();
    }
}
