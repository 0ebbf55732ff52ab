/*
 * Fills a uint and then a ulong from the reader during 죗 and keeps both for the public getters.
 * The setters are private, so these values change only in 죗.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)2238, (ushort)49, 11127394126961283135uL, false, global::줅.죷.죮)]
internal sealed class Message2238_49 : 줁
{
    private uint number;

    private ulong longValue;

    public uint GetNumber()
    {
        return number;
    }

    private void SetNumber(uint value)
    {
        number = value;
    }

    public ulong GetLongValue()
    {
        return longValue;
    }

    private void SetLongValue(ulong value)
    {
        longValue = value;
    }

    public override void 죗(global::죗.줅 reader)
    {
        reader.awg(out uint readNumber);
        SetNumber(readNumber);
        // Read after the uint so that each value reaches its own field.
        reader.awg(out ulong readLongValue);
        SetLongValue(readLongValue);
    }
}
