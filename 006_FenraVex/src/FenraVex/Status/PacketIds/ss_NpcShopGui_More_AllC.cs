/*
 * Reads one unsigned 32-bit value from the reader into Value1. The setter is private, so the read
 * method is the only place the value is assigned.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)2111, (ushort)8, 4953164456164915532UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_More_AllC : global::줐.줁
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
