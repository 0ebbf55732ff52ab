/*
 * Decodes two variants of message type 0x4ae that carry a hotbar shortcut. The outgoing variant
 * reads everything in its header: a serialized object, kept only if it is a ShortcutData, then an
 * optional uint slot index. It exposes the result through the ShortcutUpdate interface. The
 * incoming variant reads the same shortcut in its header, then a further object and a uint in its
 * body.
 */
namespace OdinmsSniffer;

using OdinmsSniffer.Attributes;
using OdinmsSniffer.Messages;
using OdinmsSniffer.Protocol;

[Packet(0x4ae, 1, 1469598103934665603UL, true, PacketDirection.Outgoing)]
internal sealed class MoveOptionsMessage1 : MessageBase, FenraVex.Packets.ShortcutUpdate
{
    public ShortcutData? Shortcut { get; private set; }
    public uint ShortcutType { get; private set; }
    /// <summary>
    /// These forwarders dereference Shortcut without a check, so they throw if the header object
    /// was not a ShortcutData.
    /// </summary>
    public ulong ItemIid => Shortcut!.ItemIid;
    public uint ReferenceDid => Shortcut!.ReferenceDid;
    public uint WeaponSet => Shortcut!.WeaponSet;
    /// <summary>
    /// The low 16 bits are the on set and the high 16 bits the off set, so 0x00050003 gives on 3
    /// and off 5.
    /// </summary>
    public ushort MetamagicsOn => (ushort)(Shortcut!.Metamagics & 0xffff);
    public ushort MetamagicsOff => (ushort)((Shortcut!.Metamagics & 0xffff0000) >> 16);
    public uint RawIndex { get; private set; }
    public uint Bar => RawIndex / 10;
    public uint Slot => RawIndex % 10;

    public override void ReadHeader(PacketReader a)
    {
        Shortcut = ObjectReader.Read(a) as ShortcutData;
        // If the uint cannot be read, RawIndex keeps its current value, which is 0 on a fresh
        // instance.
        if(a.TryRead(out uint b0))
        {
            this.RawIndex = b0;
        }
        this.ShortcutType = Shortcut?.ShortcutType ?? 0;
    }

    public override void ReadBody(PacketReader a)
    {
        
    }
}

[Packet(0x4ae, 4, 11132185798636080548UL, false, PacketDirection.Incoming)]
internal sealed class MoveOptionsMessage4 : MessageBase
{
    public ShortcutData? Shortcut { get; private set; }
    public object? Payload { get; private set; }
    public uint Param1 { get; private set; }

    public override void ReadHeader(PacketReader a)
    {
        Shortcut = ObjectReader.Read(a) as ShortcutData;
    }

    public override void ReadBody(PacketReader a)
    {
        // The object comes first, so the uint is read from wherever ObjectReader leaves the
        // reader.
        this.Payload = ObjectReader.Read(a);
        a.TryRead(out uint b0);
        this.Param1 = b0;
    }
}
