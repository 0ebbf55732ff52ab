/*
 * Reads incoming variant 3 of message type 1759 as four consecutive serialized objects, each
 * decoded by ObjectReader from where the previous one stopped, with no fixed-width fields.
 */
using OdinmsSniffer;
using OdinmsSniffer.Attributes;
using OdinmsSniffer.Messages;
using OdinmsSniffer.Protocol;

namespace OdinmsSniffer;

[Packet(1759/* DF 06 00 00*/, 3, 11144679349908007907UL, false, PacketDirection.Incoming)]
    internal sealed class SavedInterfaceOptionsMessage3 : MessageBase
    {
        public object? Payload1 { get; private set; }
        public object? Payload2 { get; private set; }
        public object? Payload3 { get; private set; }
        public object? Payload4 { get; private set; }

        public override void ReadBody(PacketReader a)
        {
            // Each payload keeps the runtime type ObjectReader returns, since none is cast.
            this.Payload1 = ObjectReader.Read(a);
            this.Payload2 = ObjectReader.Read(a);
            this.Payload3 = ObjectReader.Read(a);
            this.Payload4 = ObjectReader.Read(a);
        }
    }
