/*
 * Declares three message types, each registered through WContainer with its attribute values and
 * each reading its body in Receive. ALT_BURNED and ALT_UPDATE read one loosely typed value through
 * ValueReader, while ALT_NEW_YEAR reads three.
 */
using FenraVex.Core;
using FenraVex.Game;
using FenraVex.Protocol;

namespace FenraVex.Packets
{
    [WContainer(2126, 35, 4953169953723056587UL, false, WinType.Standard)]
    internal sealed class ALT_BURNED : WinBase
    {
        public object Value { get; private set; }

        public override void Receive(WinPacketReader reader)
        {
            Value = ValueReader.Read(reader);
        }
    }

    [WContainer(2126, 17, 15932382323600094491UL, false, WinType.Standard)]
    internal sealed class ALT_NEW_YEAR : WinBase
    {
        public object First { get; private set; }

        public object Second { get; private set; }

        public object Third { get; private set; }

        public override void Receive(WinPacketReader reader)
        {
            // The three values are read in sequence from one reader, so the order of these calls
            // decides which property receives which value.
            First = ValueReader.Read(reader);
            Second = ValueReader.Read(reader);
            Third = ValueReader.Read(reader);
        }
    }

    [WContainer(2126, 41, 4953169953723056587UL, false, WinType.Standard)]
    internal sealed class ALT_UPDATE : WinBase
    {
        public object Value { get; private set; }

        public override void Receive(WinPacketReader reader)
        {
            Value = ValueReader.Read(reader);
        }
    }
}
