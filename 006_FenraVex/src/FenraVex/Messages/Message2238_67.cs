/*
 * Takes two uints and a ulong off the reader in 죗, in that order, into number, secondNumber and
 * longValue. Each field sits behind a public getter and a private setter.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)2238, (ushort)67, 12820166282258643432uL, false, global::줅.죷.죮)]
internal sealed class Message2238_67 : 줁
{
    private uint number;

    private uint secondNumber;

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
        // Must follow the first uint read, or number and secondNumber would swap values.
        reader.awg(out uint readSecondNumber);
        SetSecondNumber(readSecondNumber);
        // Read last, after both uints.
        reader.awg(out ulong readLongValue);
        SetLongValue(readLongValue);
    }
}
