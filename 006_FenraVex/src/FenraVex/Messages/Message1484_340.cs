/*
 * Reads four values in a fixed order during 죗: a uint, two objects from successive 죑.줅 calls, then
 * a ulong. Each value lands in its own field and is read back through a public getter, while the
 * setters are private.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)340, 11342999183020342483uL, false, global::줅.죷.죮)]
internal sealed class Message1484_340 : 줁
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
        // The two 죑.줅 calls run back to back, so the first result goes to data and the second to
        // secondData.
        SetData(global::죗.죑.줅(reader));
        SetSecondData(global::죗.죑.줅(reader));
        reader.awg(out ulong readLongValue);
        SetLongValue(readLongValue);
    }
}
