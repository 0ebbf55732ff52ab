/*
 * Stores the single object that the static helper returns for the given reader in Value1. This is
 * the only assignment the class makes.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)2111, (ushort)5, 4953169953723056587UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_More_InitC : global::줐.줁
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
