/*
 * Reads a uint, an object from 죑.줅 and a ulong, in that order, inside 죗. Each value goes into a
 * field with a public getter and a private setter.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)283, 12815385605700128129uL, false, global::줅.죷.죮)]
internal sealed class Message1484_283 : 줁
{
    private uint number;

    private object data;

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
        // The object read sits between the two awg calls, so it must stay in this position.
        SetData(global::죗.죑.줅(reader));
        reader.awg(out ulong readLongValue);
        SetLongValue(readLongValue);
    }
}
