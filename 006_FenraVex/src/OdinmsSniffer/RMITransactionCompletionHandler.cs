/*
 * Declares readers for four incoming variants of message type 949. Variant 123 reads nothing.
 * Variants 73, 74 and 93 each end with a ulong Iid, preceded by two uints, four uints and nothing
 * respectively. Each read takes the next value from the shared PacketReader, so the property order
 * follows the body layout.
 */
using OdinmsSniffer;
using OdinmsSniffer.Attributes;
using OdinmsSniffer.Messages;
using OdinmsSniffer.Protocol;

namespace OdinmsSniffer;

[Packet(949, 123, 1469598103934665603UL, true, PacketDirection.Incoming)]
    internal sealed class TransactionCompletionMessage123 : MessageBase
    {
        public override void ReadBody(PacketReader a)
        {
        }
    }

    [Packet(949, 73, 12820166282258643432UL, false, PacketDirection.Incoming)]
    internal sealed class TransactionCompletionMessage73 : MessageBase
    {
        public uint Param1 { get; private set; }
        public uint Param2 { get; private set; }
        public ulong Iid { get; private set; }

        public override void ReadBody(PacketReader a)
        {
            // Same two-uint-then-ulong layout and attribute value as variant 44 of type 3066.
            a.TryRead(out uint b0);
            this.Param1 = b0;
            a.TryRead(out uint b4);
            this.Param2 = b4;
            a.TryRead(out ulong b8);
            this.Iid = b8;
        }
    }

    [Packet(949, 74, 897057344956128002UL, false, PacketDirection.Incoming)]
    internal sealed class TransactionCompletionMessage74 : MessageBase
    {
        public uint Param1 { get; private set; }
        public uint Param2 { get; private set; }
        public uint Param3 { get; private set; }
        public uint Param4 { get; private set; }
        public ulong Iid { get; private set; }

        public override void ReadBody(PacketReader a)
        {
            // Four uints then a ulong; a failed TryRead is not reported, so later properties still
            // receive the out values.
            a.TryRead(out uint b0);
            this.Param1 = b0;
            a.TryRead(out uint b4);
            this.Param2 = b4;
            a.TryRead(out uint b8);
            this.Param3 = b8;
            a.TryRead(out uint b12);
            this.Param4 = b12;
            a.TryRead(out ulong b16);
            this.Iid = b16;
        }
    }

    [Packet(949, 93, 4953171053234684798UL, false, PacketDirection.Incoming)]
    internal sealed class TransactionCompletionMessage93 : MessageBase
    {
        public ulong Iid { get; private set; }

        public override void ReadBody(PacketReader a)
        {
            a.TryRead(out ulong b0);
            this.Iid = b0;
        }
    }
