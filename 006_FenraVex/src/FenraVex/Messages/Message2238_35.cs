/*
 * Reads one ulong through awg in 죗 and returns it from GetLongValue, which gives zero before 죗
 * runs.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

/// <summary>
/// Has the same third attribute argument as Message1484_281, which reads a lone ulong.
/// </summary>
[global::줅.줒((ushort)2238, (ushort)35, 4953171053234684798uL, false, global::줅.죷.죮)]
internal sealed class Message2238_35 : 줁
{
    private ulong longValue;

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
        reader.awg(out ulong readLongValue);
        SetLongValue(readLongValue);
    }
}
