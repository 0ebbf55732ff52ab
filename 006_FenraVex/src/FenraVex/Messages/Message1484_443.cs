/*
 * Stores the object returned by 죑.줅 on the reader during 죗. GetData returns null until then, and
 * the field has no other writer.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)443, 4953169953723056587uL, false, global::줅.죷.죮)]
internal sealed class Message1484_443 : 줁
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
