/*
 * Holds no data, and its read method is empty. Reading an instance consumes nothing from the
 * reader.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)1190, (ushort)28, 1469598103934665603UL, true, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_V4_CoupleTicket_SyncC : global::줐.줁
    {
        public override void 죗(global::죗.줅 reader)
        {
        }
    }
}
