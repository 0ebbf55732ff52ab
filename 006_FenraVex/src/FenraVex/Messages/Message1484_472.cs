/*
 * Keeps a single uint that 죗 fills through awg. GetNumber returns zero until 죗 has run, since the
 * setter is private.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)472, 4953164456164915532uL, false, global::줅.죷.죮)]
internal sealed class Message1484_472 : 줁
{
    private uint number;

    public uint GetNumber()
    {
        return number;
    }

    private void SetNumber(uint value)
    {
        number = value;
    }

    public override void 죗(global::죗.줅 reader)
    {
        reader.awg(out uint readNumber);
        SetNumber(readNumber);
    }
}
