/*
 * Reads three unsigned 32-bit values from a reader, in sequence, into privately set properties.
 * Outside code sees them only after the override of 죗 has filled them; before that they stay zero.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)2111, (ushort)36, 12820164083235387010UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopExtraC : global::줐.줁
    {
        private uint value1;

        private uint value2;

        private uint value3;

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

        public uint Value3
        {
            get { return this.value3; }
            private set { this.value3 = value; }
        }

        /// <summary>
        /// The three reads must stay in this order, because each awg call continues from where the
        /// previous one stopped.
        /// </summary>
        public override void 죗(global::죗.줅 reader)
        {
            uint first;
            reader.awg(out first);
            this.Value1 = first;
            uint second;
            reader.awg(out second);
            this.Value2 = second;
            uint third;
            reader.awg(out third);
            this.Value3 = third;
        }
    }
}
