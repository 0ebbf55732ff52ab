/*
 * Holds a single ulong that 죗 fills from the reader through awg, and GetLongValue returns zero
 * until 죗 has run.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)281, 4953171053234684798uL, false, global::줅.죷.죮)]
internal sealed class Message1484_281 : 줁
{
    /// <summary>
    /// Assigned only through the private setter.
    /// </summary>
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
