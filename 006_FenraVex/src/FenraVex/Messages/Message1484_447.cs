/*
 * Reads nothing from the reader, because the 죗 override is empty and the type has no fields.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)447, 1469598103934665603uL, true, global::줅.죷.죮)]
internal sealed class Message1484_447 : 줁
{
    public override void 죗(global::죗.줅 reader)
    {
    }
}
