/*
 * Declares five message types that read their bodies from a WinPacketReader. Two read a single
 * unsigned integer. EQUIP_STORAGE and ALT_SEARCH_REFIT each read an integer, then a loosely typed
 * value through ValueReader, then a second integer. START_COMBAT reads no body at all.
 */
using FenraVex.Core;
using FenraVex.Game;
using FenraVex.Protocol;

namespace FenraVex.Packets
{
    [WContainer(2340, 13, 4953164456164915532UL, false, WinType.Standard)]
    internal sealed class CONNECT_STAGE : WinBase
    {
        public uint Stage { get; private set; }

        public override void Receive(WinPacketReader reader)
        {
            reader.ReadUInt32(out uint stage);
            Stage = stage;
        }
    }

    [WContainer(2340, 10, 12815379008630358863UL, false, WinType.Standard)]
    internal sealed class EQUIP_STORAGE : WinBase
    {
        public uint StorageContainer { get; private set; }

        public object StorageObject { get; private set; }

        public uint ToEquipped { get; private set; }

        public override void Receive(WinPacketReader reader)
        {
            // Each call consumes the next part of the message, so the reads must stay in this
            // sequence; reordering them would shift every field that follows.
            reader.ReadUInt32(out uint container);
            StorageContainer = container;
            StorageObject = ValueReader.Read(reader);
            reader.ReadUInt32(out uint toEquipped);
            ToEquipped = toEquipped;
        }
    }

    [WContainer(2340, 38, 4953164456164915532UL, false, WinType.Standard)]
    internal sealed class CONNECT_STATUS : WinBase
    {
        public uint Status { get; private set; }

        public override void Receive(WinPacketReader reader)
        {
            reader.ReadUInt32(out uint status);
            Status = status;
        }
    }

    [WContainer(2340, 2, 12815379008630358863UL, false, WinType.Standard)]
    internal sealed class ALT_SEARCH_REFIT : WinBase
    {
        public uint Category { get; private set; }

        public object Filter { get; private set; }

        public uint Apply { get; private set; }

        public override void Receive(WinPacketReader reader)
        {
            // Uses the same layout as EQUIP_STORAGE: integer, value, integer, read in that order.
            reader.ReadUInt32(out uint category);
            Category = category;
            Filter = ValueReader.Read(reader);
            reader.ReadUInt32(out uint apply);
            Apply = apply;
        }
    }

    [WContainer(2340, 22, 1469598103934665603UL, true, WinType.Standard)]
    internal sealed class START_COMBAT : WinBase
    {
        /// <summary>
        /// Receive reads nothing, so only the arrival of the message carries information.
        /// </summary>
        public override void Receive(WinPacketReader reader)
        {
        }
    }
}
