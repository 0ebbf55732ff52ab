namespace FenraVex.Status.PacketIds
{
    /// <summary>
    /// Declares no data at all; the override of 죗 is empty, so the reader's position is left
    /// untouched.
    /// </summary>
    [global::줅.줒((ushort)1274, (ushort)75, 1469598103934665603UL, true, global::줅.죷.죮)]
    internal sealed class ss_NpcShopGui_Sync_EmbladegemC : global::줐.줁
    {
        public override void 죗(global::죗.줅 reader)
        {
        }
    }
}
