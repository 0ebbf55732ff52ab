/*
 * Stores the object that the static helper returns for the reader in Value1. Value1 can only be
 * assigned inside this class.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)1190, (ushort)26, 4953169953723056587UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_V4_CoupleTicket_SellC : global::줐.줁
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
