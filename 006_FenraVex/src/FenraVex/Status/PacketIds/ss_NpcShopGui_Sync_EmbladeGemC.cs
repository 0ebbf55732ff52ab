/*
 * Has no fields, and its read method consumes nothing from the reader. An instance carries only
 * its type and attribute values.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)1274, (ushort)76, 1469598103934665603UL, true, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_Sync_EmbladeGemC : global::줐.줁
    {
        public override void 죗(global::죗.줅 reader)
        {
        }
    }
}
