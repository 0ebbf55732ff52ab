/*
 * Reads a float followed by two unsigned 32-bit values from a reader into privately set
 * properties. The values are stored as they come, with no range checks.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)1274, (ushort)82, 13438592094940571037UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_SetEmbladeGemC : global::줐.줁
    {
        private float value1;

        private uint value2;

        private uint value3;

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

        /// <summary>
        /// The float overload of awg runs first because its out local is a float, and the two uint
        /// reads follow. Changing this order would misassign all three values.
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
        }
    }
}
