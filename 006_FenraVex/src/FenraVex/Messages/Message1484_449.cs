/*
 * Has no fields, and its 죗 override leaves the reader untouched.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)449, 1469598103934665603uL, true, global::줅.죷.죮)]
internal sealed class Message1484_449 : 줁
{
    public override void 죗(global::죗.줅 reader)
    {
    }
}
