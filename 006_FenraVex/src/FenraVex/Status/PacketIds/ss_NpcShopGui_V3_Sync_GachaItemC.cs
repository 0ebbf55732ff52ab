/*
 * Reads two unsigned 32-bit values from the reader into Value1 and then Value2. Both can only be
 * set from inside the class.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)3301, (ushort)14, 11127400724031052401UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_V3_Sync_GachaItemC : global::줐.줁
    {
        private uint value1;

        private uint value2;

        public uint Value1
        {
            get { return this.value1; }
            private set { this.value1 = value; }
        }

        public uint Value2
        {
            get { return this.value2; }
            private set { this.value2 = value; }
        }

        /// <summary>
        /// Each awg call consumes the next uint, so the first read always feeds Value1 and the
        /// second feeds Value2.
        /// </summary>
        public override void 죗(global::죗.줅 reader)
        {
            uint first;
            reader.awg(out first);
            this.Value1 = first;
            uint second;
            reader.awg(out second);
            this.Value2 = second;
        }
    }
}
