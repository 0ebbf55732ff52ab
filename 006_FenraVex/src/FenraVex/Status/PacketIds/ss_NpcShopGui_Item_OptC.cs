/*
 * Reads three values of different kinds from one reader, in order: an object from the static
 * helper, then a ulong, then a uint. All three are stored in privately set properties.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)2111, (ushort)18, 15933326804088538515UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_Item_OptC : global::줐.줁
    {
        private object value1;

        private ulong value2;

        private uint value3;

        public object Value1
        {
            get { return this.value1; }
            private set { this.value1 = value; }
        }

        public ulong Value2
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
        /// The declared type of each out local picks the awg overload, ulong for the second value
        /// and uint for the third. Changing a local's type changes which overload runs and what is
        /// taken from the reader.
        /// </summary>
        public override void 죗(global::죗.줅 reader)
        {
            this.Value1 = global::죗.죑.줅(reader);
            ulong second;
            reader.awg(out second);
            this.Value2 = second;
            uint third;
            reader.awg(out third);
            this.Value3 = third;
        }
    }
}
