/*
 * Reads three values from one reader, in order: a uint into Value1, an object from the static
 * helper into Value2, and another uint into Value3. The object read sits in the middle.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)3301, (ushort)17, 12815379008630358863UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_V3_Init_GachaResultC : global::줐.줁
    {
        private uint value1;

        private object value2;

        private uint value3;

        public uint Value1
        {
            get { return this.value1; }
            private set { this.value1 = value; }
        }

        public object Value2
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
        /// The object read sits between the two uint reads and consumes its share of the reader
        /// before the second uint is taken. Moving it would change what Value3 receives.
        /// </summary>
        public override void 죗(global::죗.줅 reader)
        {
            uint first;
            reader.awg(out first);
            this.Value1 = first;
            this.Value2 = global::죗.죑.줅(reader);
            uint third;
            reader.awg(out third);
            this.Value3 = third;
        }
    }
}
