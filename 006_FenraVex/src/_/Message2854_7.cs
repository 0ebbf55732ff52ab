/*
 * Its 죗 override has an empty body, so it reads nothing from the reader.
 */
namespace 좿;

[global::줅.줒(2854, 7, 1469598103934665603UL, true, global::줅.죷.죗)]
internal sealed class Message2854_7 : global::줐.줁
{
    public override void 죗(죗.줅 reader)
    {
    }
}
