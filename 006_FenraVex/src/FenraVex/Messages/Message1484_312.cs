/*
 * Takes a uint followed by a ulong off the reader in the 죗 override and keeps them for the public
 * getters.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

/// <summary>
/// Has the same third attribute argument as Message1484_293 and Message2238_49, which read the same
/// uint-then-ulong layout.
/// </summary>
[global::줅.줒((ushort)1484, (ushort)312, 11127394126961283135uL, false, global::줅.죷.죮)]
internal sealed class Message1484_312 : 줁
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
        reader.awg(out ulong readLongValue);
        SetLongValue(readLongValue);
    }
}
