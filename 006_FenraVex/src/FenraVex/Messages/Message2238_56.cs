/*
 * Reads two uints, an object and a ulong from the reader during 죗, in that order, and stores each
 * one in a field with a public getter. Setters are private, so the values change only when 죗 runs,
 * and until then the numbers read zero and data is null.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)2238, (ushort)56, 14467667193548823192uL, false, global::줅.죷.죮)]
internal sealed class Message2238_56 : 줁
{
    private uint number;

    private uint secondNumber;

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

    public uint GetSecondNumber()
    {
        return secondNumber;
    }

    private void SetSecondNumber(uint value)
    {
        secondNumber = value;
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
        reader.awg(out uint readSecondNumber);
        SetSecondNumber(readSecondNumber);
        // The object read comes between the second uint and the ulong, and moving it would shift
        // the values of both neighbouring fields.
        SetData(global::죗.죑.줅(reader));
        reader.awg(out ulong readLongValue);
        SetLongValue(readLongValue);
    }
}
