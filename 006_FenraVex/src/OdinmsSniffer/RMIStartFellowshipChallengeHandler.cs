/*
 * Declares readers for eleven incoming variants of message type 3066. Five variants, whose
 * attributes share one third argument and a true flag, read nothing. The rest read fixed sequences
 * of uints and ulongs, some with a serialized object from ObjectReader between them. Layouts
 * recur: variants 30 and 36 share both attribute value and layout, and variant 44 here matches
 * variant 73 of type 949.
 */
using OdinmsSniffer.Protocol;
using OdinmsSniffer.Attributes;
using OdinmsSniffer.Messages;

namespace OdinmsSniffer;

[Packet(3066, 31, 11340127258648023026UL, false, PacketDirection.Incoming)]
internal sealed class StartFellowshipChallengeMessage31 : MessageBase
{
    public uint Param1 { get; private set; }
    public object? Payload { get; private set; }
    public uint Param2 { get; private set; }
    public ulong Iid { get; private set; }

    public override void ReadBody(PacketReader a)
    {
        a.TryRead(out uint b0);
        this.Param1 = b0;
        // The object sits between the two uints, so Param2 and Iid are read from wherever
        // ObjectReader leaves the reader.
        this.Payload = ObjectReader.Read(a);
        a.TryRead(out uint b4);
        this.Param2 = b4;
        a.TryRead(out ulong b8);
        this.Iid = b8;
    }
}

[Packet(3066, 30, 11127394126961283135UL, false, PacketDirection.Incoming)]
internal sealed class StartFellowshipChallengeMessage30 : MessageBase
{
    public uint Param1 { get; private set; }
    public ulong Iid { get; private set; }

    public override void ReadBody(PacketReader a)
    {
        // Same uint-then-ulong layout as variant 36; out parameters are always assigned, so the
        // properties are set even when a read fails.
        a.TryRead(out uint b0);
        this.Param1 = b0;
        a.TryRead(out ulong b4);
        this.Iid = b4;
    }
}

[Packet(3066, 34, 4953171053234684798UL, false, PacketDirection.Incoming)]
internal sealed class StartFellowshipChallengeMessage34 : MessageBase
{
    public ulong Iid { get; private set; }

    public override void ReadBody(PacketReader a)
    {
        // A single ulong body, the same layout as variant 2 of type 1782 and variant 8 of type
        // 1514.
        a.TryRead(out ulong b0);
        this.Iid = b0;
    }
}

[Packet(3066, 36, 11127394126961283135UL, false, PacketDirection.Incoming)]
internal sealed class StartFellowshipChallengeMessage36 : MessageBase
{
    public uint Param1 { get; private set; }
    public ulong Iid { get; private set; }

    public override void ReadBody(PacketReader a)
    {
        a.TryRead(out uint b0);
        this.Param1 = b0;
        a.TryRead(out ulong b4);
        this.Iid = b4;
    }
}

[Packet(3066, 44, 12820166282258643432UL, false, PacketDirection.Incoming)]
internal sealed class StartFellowshipChallengeMessage44 : MessageBase
{
    public uint Param1 { get; private set; }
    public uint Param2 { get; private set; }
    public ulong Iid { get; private set; }

    public override void ReadBody(PacketReader a)
    {
        // Two uints then a ulong; the reads must stay in this order to match the body.
        a.TryRead(out uint b0);
        this.Param1 = b0;
        a.TryRead(out uint b4);
        this.Param2 = b4;
        a.TryRead(out ulong b8);
        this.Iid = b8;
    }
}

[Packet(3066, 8, 897056245444499791UL, false, PacketDirection.Incoming)]
internal sealed class StartFellowshipChallengeMessage8 : MessageBase
{
    public uint Param1 { get; private set; }
    public uint Param2 { get; private set; }
    public uint Param3 { get; private set; }
    public uint Param4 { get; private set; }
    public object? Payload { get; private set; }

    public override void ReadBody(PacketReader a)
    {
        a.TryRead(out uint b0);
        this.Param1 = b0;
        a.TryRead(out uint b4);
        this.Param2 = b4;
        a.TryRead(out uint b8);
        this.Param3 = b8;
        a.TryRead(out uint b12);
        this.Param4 = b12;
        // Unlike variant 31, the serialized object comes last here, after all four uints.
        this.Payload = ObjectReader.Read(a);
    }
}

/// <summary>
/// Variants 11, 15, 16, 2 and 1 below all have empty bodies and identical attribute arguments apart
/// from the variant number.
/// </summary>
[Packet(3066, 11, 1469598103934665603UL, true, PacketDirection.Incoming)]
internal sealed class StartFellowshipChallengeMessage11 : MessageBase
{
    public override void ReadBody(PacketReader a)
    {
    }
}

[Packet(3066, 15, 1469598103934665603UL, true, PacketDirection.Incoming)]
internal sealed class StartFellowshipChallengeMessage15 : MessageBase
{
    public override void ReadBody(PacketReader a)
    {
    }
}

[Packet(3066, 16, 1469598103934665603UL, true, PacketDirection.Incoming)]
internal sealed class StartFellowshipChallengeMessage16 : MessageBase
{
    public override void ReadBody(PacketReader a)
    {
    }
}

[Packet(3066, 2, 1469598103934665603UL, true, PacketDirection.Incoming)]
internal sealed class StartFellowshipChallengeMessage2 : MessageBase
{
    public override void ReadBody(PacketReader a)
    {
    }
}

[Packet(3066, 1, 1469598103934665603UL, true, PacketDirection.Incoming)]
internal sealed class StartFellowshipChallengeMessage1 : MessageBase
{
    public override void ReadBody(PacketReader a)
    {
    }
}
