/*
 * Reads a single unsigned 32-bit value from the reader into Value1, which only this class can set.
 * It stays zero until the read method runs.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)2111, (ushort)44, 4953164456164915532UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_Item_DelC : global::줐.줁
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
