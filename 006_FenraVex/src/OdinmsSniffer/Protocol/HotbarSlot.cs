/*
 * A plain mutable hotbar slot record that implements both the SDK slot interface and
 * ShortcutUpdate, with bar and slot derived from RawIndex in tens.
 */
using System;

namespace OdinmsSniffer.Protocol;

internal class HotbarSlot : CalroZo.Sdk.Ddo.IHotbarSlot, FenraVex.Packets.ShortcutUpdate, ICloneable
{
    public uint ShortcutType { get; set; }
    public ulong ItemIid { get; set; }
    public uint ReferenceDid { get; set; }
    public uint WeaponSet { get; set; }
    /// <summary>
    /// Integer division by ten, so RawIndex 23 gives bar 2 and Slot 3.
    /// </summary>
    public uint Bar => RawIndex / 10;
    public uint Slot => RawIndex % 10;
    public uint RawIndex { get; set; }
    public ushort MetamagicsOn { get; set; }
    public ushort MetamagicsOff { get; set; }

    /// <summary>
    /// Copies every settable property; Bar and Slot follow from the copied RawIndex.
    /// </summary>
    public object Clone()
    {
        return new HotbarSlot
        {
            ShortcutType = ShortcutType,
            ItemIid = ItemIid,
            ReferenceDid = ReferenceDid,
            WeaponSet = WeaponSet,
            RawIndex = RawIndex,
            MetamagicsOff = MetamagicsOff,
            MetamagicsOn = MetamagicsOn
        };
    }
}
