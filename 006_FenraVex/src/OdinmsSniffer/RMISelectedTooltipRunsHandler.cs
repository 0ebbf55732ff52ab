/*
 * Declares readers for three incoming variants of message type 1782. Variant 5 reads nothing,
 * variant 2 reads a ulong, and variant 1 reads a uint then a ulong. These are the same layouts and
 * attribute arguments as variants 11, 8 and 9 of type 1514.
 */
using OdinmsSniffer;
using OdinmsSniffer.Attributes;
using OdinmsSniffer.Messages;
using OdinmsSniffer.Protocol;

namespace OdinmsSniffer;

[Packet(1782, 5, 1469598103934665603UL, true, PacketDirection.Incoming)]
    internal sealed class SelectedTooltipRunsMessage5 : MessageBase
    {
        public override void ReadBody(PacketReader a)
        {
        }
    }

    [Packet(1782, 2, 4953171053234684798UL, false, PacketDirection.Incoming)]
    internal sealed class SelectedTooltipRunsMessage2 : MessageBase
    {
        public ulong Iid { get; private set; }

        public override void ReadBody(PacketReader a)
        {
            a.TryRead(out ulong b0);
            this.Iid = b0;
        }
    }

    [Packet(1782, 1, 11127394126961283135UL, false, PacketDirection.Incoming)]
    internal sealed class SelectedTooltipRunsMessage1 : MessageBase
    {
        public uint Param1 { get; private set; }
        public ulong Iid { get; private set; }

        public override void ReadBody(PacketReader a)
        {
            // Read results are not checked, so each property takes TryRead's out value regardless
            // of success.
            a.TryRead(out uint b0);
            this.Param1 = b0;
            a.TryRead(out ulong b4);
            this.Iid = b4;
        } 
    }
