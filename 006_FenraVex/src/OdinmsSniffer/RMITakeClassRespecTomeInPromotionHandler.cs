/*
 * Declares two incoming variants, 3 and 1, of message type 2436; both have empty bodies and the
 * same remaining attribute arguments, so neither reads any fields.
 */
using OdinmsSniffer.Attributes;
using OdinmsSniffer.Messages;
using OdinmsSniffer.Protocol;

namespace OdinmsSniffer;

[Packet(2436/*84 09 00 00*/, 3, 1469598103934665603UL, true, PacketDirection.Incoming)]
    internal sealed class TakeClassRespecTomeInPromotionMessage3 : MessageBase
    {
        public override void ReadBody(PacketReader a)
        {
        }
    }

    [Packet(2436/* 84 09 00 00 */, 1, 1469598103934665603UL, true, PacketDirection.Incoming)]
    internal sealed class TakeClassRespecTomeInPromotionMessage1 : MessageBase
    {
        public override void ReadBody(PacketReader a)
        {
        }
    }
