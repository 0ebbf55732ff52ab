/*
 * Reads a uint, then a float, then two more uints from one reader into privately set properties.
 * The float sits between integers, so each read's type must match its position. Getting one wrong
 * would misplace it and every value after it.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)1274, (ushort)91, 13829146706353685076UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_UseFormatChangeTicketC : global::줐.줁
    {
        private uint value1;

        private float value2;

        private uint value3;

        private uint value4;

        public uint Value1
        {
            get { return this.value1; }
            private set { this.value1 = value; }
        }

        public float Value2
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
        /// Each out local's type selects the awg overload: uint for the first, third and fourth
        /// reads, and float for the second. Reordering the calls or retyping a local would misalign
        /// the values that follow.
        /// </summary>
        public override void 죗(global::죗.줅 reader)
        {
            uint first;
            reader.awg(out first);
            this.Value1 = first;
            float second;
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
