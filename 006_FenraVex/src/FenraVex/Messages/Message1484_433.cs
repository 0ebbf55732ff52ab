/*
 * Reads an object through 죑.줅 and then a uint through awg in 죗, and keeps both for GetData and
 * GetNumber.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)433, 11132185798636080548uL, false, global::줅.죷.죮)]
internal sealed class Message1484_433 : 줁
{
    private object data;

    private uint number;

    public object GetData()
    {
        return data;
    }

    private void SetData(object value)
    {
        data = value;
    }

    public uint GetNumber()
    {
        return number;
    }

    private void SetNumber(uint value)
    {
        number = value;
    }

    public override void 죗(global::죗.줅 reader)
    {
        // The object comes first here, unlike the types in this set that read their uint first.
        SetData(global::죗.죑.줅(reader));
        reader.awg(out uint readNumber);
        SetNumber(readNumber);
    }
}
