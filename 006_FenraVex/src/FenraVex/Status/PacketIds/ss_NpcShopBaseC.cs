/*
 * Reads four unsigned 32-bit values from a reader, in a fixed order, into properties that outside
 * code can read but not set. Only the override of 죗 assigns them. An instance therefore holds
 * zeros until that method has run.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)2111, (ushort)31, 14462879919920538623UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopBaseC : global::줐.줁
    {
        private uint value1;

        private uint value2;

        private uint value3;

        private uint value4;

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

        public uint Value4
        {
            get { return this.value4; }
            private set { this.value4 = value; }
        }

        /// <summary>
        /// Each awg call takes the next value from the same reader, so the call order is the field
        /// order. Value1 gets the first uint, and Value4 gets the fourth. Swapping two calls would
        /// silently swap the values.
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
            uint fourth;
            reader.awg(out fourth);
            this.Value4 = fourth;
        }
    }
}
