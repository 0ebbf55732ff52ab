/*
 * Reads one float and then three unsigned 32-bit values from a reader into privately set
 * properties. The reading order matches the property order. Nothing here checks or converts the
 * values, so a float that arrives as NaN or infinity is stored unchanged.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)1274, (ushort)86, 3800766167107888302UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_Open_EmbladeGemC : global::줐.줁
    {
        private float value1;

        private uint value2;

        private uint value3;

        private uint value4;

        public float Value1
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

        public uint Value4
        {
            get { return this.value4; }
            private set { this.value4 = value; }
        }

        /// <summary>
        /// The float is read first through the float overload of awg, chosen by the out variable's
        /// type. The three uint reads follow in sequence. Moving the float read, or changing its
        /// local to uint, would shift every later value.
        /// </summary>
        public override void 죗(global::죗.줅 reader)
        {
            float first;
            reader.awg(out first);
            this.Value1 = first;
            uint second;
            reader.awg(out second);
            this.Value2 = second;
            uint third;
            reader.awg(out third);
            this.Value3 = third;
            uint fourth;
            reader.awg(out fourth);
            this.Value4 = fourth;
        }
    }
}
