namespace FenraVex.Status.PacketIds
{
    /// <summary>
    /// Reads a single object from the reader through the static helper. Unlike its neighbours, its
    /// attribute ends with 죷.줅 rather than 죷.죮.
    /// </summary>
    [global::줅.줒((ushort)1608, (ushort)4, 4953169953723056587UL, false, global::줅.죷.줅)]
    internal sealed class ss_NpcShopGui_V2_Init_EventC : global::줐.줁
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
