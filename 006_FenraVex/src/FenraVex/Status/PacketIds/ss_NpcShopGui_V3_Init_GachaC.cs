/*
 * Puts the object that the static helper returns for the reader into Value1. The property is only
 * writable from inside the class.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)3301, (ushort)7, 4953169953723056587UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_V3_Init_GachaC : global::줐.줁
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
