/*
 * Fills two object-typed properties by calling the same static helper twice on one reader. What
 * kind of object comes back is decided by that helper, not here.
 */
namespace FenraVex.Status.PacketIds
{
    [global::줅.줒((ushort)2111, (ushort)37, 11132173704008170227UL, false, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_Item_AllC : global::줐.줁
    {
        private object value1;

        private object value2;

        public object Value1
        {
            get { return this.value1; }
            private set { this.value1 = value; }
        }

        public object Value2
        {
            get { return this.value2; }
            private set { this.value2 = value; }
        }

        /// <summary>
        /// The second call starts where the first ended, so reordering the two lines would swap
        /// what Value1 and Value2 receive.
        /// </summary>
        public override void 죗(global::죗.줅 reader)
        {
            this.Value1 = global::죗.죑.줅(reader);
            this.Value2 = global::죗.죑.줅(reader);
        }
    }
}
