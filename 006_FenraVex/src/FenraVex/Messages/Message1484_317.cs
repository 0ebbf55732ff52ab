/*
 * Reads two uints from the reader in 죗, the first into number and the second into secondNumber.
 * Setters are private, so only 죗 assigns them.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)317, 11127400724031052401uL, false, global::줅.죷.죮)]
internal sealed class Message1484_317 : 줁
{
    private uint number;

    private uint secondNumber;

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

    public override void 죗(global::죗.줅 reader)
    {
        reader.awg(out uint readNumber);
        SetNumber(readNumber);
        // The second read must stay after the first so that each value lands in its matching
        // field.
        reader.awg(out uint readSecondNumber);
        SetSecondNumber(readSecondNumber);
    }
}
