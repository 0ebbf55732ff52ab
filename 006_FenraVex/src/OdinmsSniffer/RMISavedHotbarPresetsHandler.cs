/*
 * Declares readers for six incoming variants of message type 1514. Four of them, whose attributes
 * share the same third argument and a true flag, read nothing. Variant 8 reads a single ulong, and
 * variant 9 reads a uint followed by a ulong.
 */
namespace OdinmsSniffer;

using OdinmsSniffer.Attributes;
using OdinmsSniffer.Messages;
using OdinmsSniffer.Protocol;

[Packet(1514, 1, 1469598103934665603UL, true, PacketDirection.Incoming)]
internal sealed class SavedHotbarPresetsMessage1 : MessageBase
{
    public override void ReadBody(PacketReader a)
    {
    }
}

[Packet(1514, 15, 1469598103934665603UL, true, PacketDirection.Incoming)]
internal sealed class SavedHotbarPresetsMessage15 : MessageBase
{
    public override void ReadBody(PacketReader a)
    {
        
    }
}

[Packet(1514, 8, 4953171053234684798UL, false, PacketDirection.Incoming)]
internal sealed class SavedHotbarPresetsMessage8 : MessageBase
{
    public ulong Iid { get; private set; }

    public override void ReadBody(PacketReader a)
    {
        // The TryRead success flag is ignored, so a short body still sets Iid from whatever out
        // value TryRead assigns.
        a.TryRead(out ulong b0);
        this.Iid = b0;
    }
}
[Packet(1514, 9, 11127394126961283135UL, false, PacketDirection.Incoming)]
internal sealed class SavedHotbarPresetsMessage9 : MessageBase
{
    public uint Param1 { get; private set; }
    public ulong Iid { get; private set; }

    public override void ReadBody(PacketReader a)
    {
        // The uint must be read before the ulong to match the body, and swapping these reads would
        // assign the wrong bytes to each property.
        a.TryRead(out uint b0);
        this.Param1 = b0;
        a.TryRead(out ulong b1);
        this.Iid = b1;
    }
}

[Packet(1514, 11, 1469598103934665603UL, true, PacketDirection.Incoming)]
internal sealed class SavedHotbarPresetsMessage11 : MessageBase
{
    public override void ReadBody(PacketReader a)
    {
        
    }
}

[Packet(1514, 2, 1469598103934665603UL, true, PacketDirection.Incoming)]
internal sealed class SavedHotbarPresetsMessage2 : MessageBase
{
    public override void ReadBody(PacketReader a)
    {
        
    }
}
