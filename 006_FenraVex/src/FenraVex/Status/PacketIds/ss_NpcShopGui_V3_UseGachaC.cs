/*
 * Reads an object through the static helper into Value1, then a uint into Value2, from the same
 * reader. Both properties have private setters.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)3301, (ushort)3, 11132185798636080548UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_V3_UseGachaC : global::줐.줁
    {
        private object value1;

        private uint value2;

        public object Value1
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
        /// The helper call runs first and advances the reader, so the uint that follows is the
        /// value after the object's data.
        /// </summary>
        public override void 죗(global::죗.줅 reader)
        {
            this.Value1 = global::죗.죑.줅(reader);
            uint second;
            reader.awg(out second);
            this.Value2 = second;
        }
    }
}
