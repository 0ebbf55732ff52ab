/*
 * Assigns Value1 the single object that the static helper returns for this reader. No other field
 * is read or set.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)1274, (ushort)65, 4953169953723056587UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_Open_EmbladegemInitC : global::줐.줁
    {
        private object value1;

        public object Value1
        {
            get { return this.value1; }
            private set { this.value1 = value; }
        }

        public override void 죗(global::죗.줅 reader)
        {
            this.Value1 = global::죗.죑.줅(reader);
        }
    }
}
