/*
 * Its 죗 override has an empty body, so it reads nothing from the reader.
 */
namespace 좿;

[global::줅.줒(2692, 39321, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class Message2692_39321 : global::줐.줁
{
    public override void 죗(죗.줅 reader)
    {
    }
}
