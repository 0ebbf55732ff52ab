/*
 * Declares two message types that each carry one unsigned integer, read from the WinPacketReader
 * in Receive and exposed as Value.
 */
using FenraVex.Core;
using FenraVex.Game;
using FenraVex.Protocol;

namespace FenraVex.Packets
{
    [WContainer(3338, 3, 4953164456164915532UL, false, WinType.Standard)]
    internal sealed class WEAPON_REFIT_SEARCH : WinBase
    {
        public uint Value { get; private set; }

        public override void Receive(WinPacketReader reader)
        {
            // ReadUInt32 returns the number through an out parameter, which is then copied into
            // the privately set property.
            reader.ReadUInt32(out uint value);
            Value = value;
        }
    }

    [WContainer(3338, 5, 4953164456164915532UL, false, WinType.Standard)]
    internal sealed class WEAPON_REFIT_SEARCH_STAT : WinBase
    {
        public uint Value { get; private set; }

        public override void Receive(WinPacketReader reader)
        {
            reader.ReadUInt32(out uint value);
            Value = value;
        }
    }
}
