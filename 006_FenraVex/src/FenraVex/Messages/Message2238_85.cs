/*
 * Reads a uint, two objects and a ulong during 죗 in a fixed order, filling number, data,
 * secondData and longValue. Nothing but 죗 assigns these fields.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

/// <summary>
/// The third attribute argument matches Message1484_340 and Message1484_347, which read the same
/// field sequence.
/// </summary>
[global::줅.줒((ushort)2238, (ushort)85, 11342999183020342483uL, false, global::줅.죷.죮)]
internal sealed class Message2238_85 : 줁
{
    private uint number;

    private object data;

    private object secondData;

    private ulong longValue;

    public uint GetNumber()
    {
        return number;
    }

    private void SetNumber(uint value)
    {
        number = value;
    }

    public object GetData()
    {
        return data;
    }

    private void SetData(object value)
    {
        data = value;
    }

    public object GetSecondData()
    {
        return secondData;
    }

    private void SetSecondData(object value)
    {
        secondData = value;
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
        SetData(global::죗.죑.줅(reader));
        // This is the second 죑.줅 call, and its result goes to secondData because it runs after the
        // call that feeds data.
        SetSecondData(global::죗.죑.줅(reader));
        reader.awg(out ulong readLongValue);
        SetLongValue(readLongValue);
    }
}
