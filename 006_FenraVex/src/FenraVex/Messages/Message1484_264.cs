/*
 * Fills an object and then a ulong from the reader inside the 죗 override, and private setters mean
 * only 죗 assigns them.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)264, 11132174803519798438uL, false, global::줅.죷.죮)]
internal sealed class Message1484_264 : 줁
{
    private object data;

    private ulong longValue;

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
        SetData(global::죗.죑.줅(reader));
        // Read after the object, which keeps the order in which the fields come off the reader.
        reader.awg(out ulong readLongValue);
        SetLongValue(readLongValue);
    }
}
