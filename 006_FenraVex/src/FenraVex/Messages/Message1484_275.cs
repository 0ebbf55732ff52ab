/*
 * Reads a uint followed by three ulongs from the reader in the 죗 override and keeps each one in
 * its own field behind a public getter. Setters are private, so the values change only when 죗
 * runs, and before that every getter returns zero.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)275, 10704502885081025009uL, false, global::줅.죷.죮)]
internal sealed class Message1484_275 : 줁
{
    private uint number;

    private ulong longValue;

    private ulong secondLongValue;

    private ulong thirdLongValue;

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

    public ulong GetSecondLongValue()
    {
        return secondLongValue;
    }

    private void SetSecondLongValue(ulong value)
    {
        secondLongValue = value;
    }

    public ulong GetThirdLongValue()
    {
        return thirdLongValue;
    }

    private void SetThirdLongValue(ulong value)
    {
        thirdLongValue = value;
    }

    /// <summary>
    /// The order is fixed as number, longValue, secondLongValue, thirdLongValue, and swapping two
    /// awg calls would put values in the wrong fields.
    /// </summary>
    public override void 죗(global::죗.줅 reader)
    {
        reader.awg(out uint readNumber);
        SetNumber(readNumber);
        reader.awg(out ulong readLongValue);
        SetLongValue(readLongValue);
        reader.awg(out ulong readSecondLongValue);
        SetSecondLongValue(readSecondLongValue);
        reader.awg(out ulong readThirdLongValue);
        SetThirdLongValue(readThirdLongValue);
    }
}
