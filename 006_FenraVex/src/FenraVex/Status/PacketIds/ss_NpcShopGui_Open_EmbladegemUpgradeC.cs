/*
 * Reads exactly one unsigned 32-bit value from the reader into Value1, which only this class can
 * set. Before the read it stays zero.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)1274, (ushort)63, 4953164456164915532UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_Open_EmbladegemUpgradeC : global::줐.줁
    {
        private uint value1;

        public uint Value1
        {
            get { return this.value1; }
            private set { this.value1 = value; }
        }

        public override void 죗(global::죗.줅 reader)
        {
            uint first;
            reader.awg(out first);
            this.Value1 = first;
        }
    }
}
