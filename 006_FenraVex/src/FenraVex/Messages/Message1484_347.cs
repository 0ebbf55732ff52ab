/*
 * Fills a uint, two objects and a ulong from the reader inside 죗, in that order, and keeps them
 * for public getters. Nothing else assigns these fields.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

/// <summary>
/// Its third attribute argument matches Message1484_340 and Message2238_85, which read the same
/// uint, object, object, ulong sequence.
/// </summary>
[global::줅.줒((ushort)1484, (ushort)347, 11342999183020342483uL, false, global::줅.죷.죮)]
internal sealed class Message1484_347 : 줁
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
        SetSecondData(global::죗.죑.줅(reader));
        // This is the last read, so any change to the earlier reads shifts what this one receives.
        reader.awg(out ulong readLongValue);
        SetLongValue(readLongValue);
    }
}
