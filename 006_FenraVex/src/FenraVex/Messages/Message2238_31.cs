/*
 * Stores a single object, the result of 죑.줅 on the reader during 죗, and no other code here assigns
 * it.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)2238, (ushort)31, 4953169953723056587uL, false, global::줅.죷.죮)]
internal sealed class Message2238_31 : 줁
{
    private object data;

    public object GetData()
    {
        return data;
    }

    private void SetData(object value)
    {
        data = value;
    }

    public override void 죗(global::죗.줅 reader)
    {
        SetData(global::죗.죑.줅(reader));
    }
}
