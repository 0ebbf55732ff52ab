/*
 * 줅 sets Value from one uint only when awg returns true; otherwise Value keeps its earlier value.
 * 죗 reads nothing.
 */
namespace 좿;

[global::줅.줒(2854, 11, 1469598103934665603UL, true, global::줅.죷.죗)]
internal sealed class Message2854_11 : global::줐.줁
{
    public uint Value { get; private set; }

    public override void 줅(죗.줅 reader)
    {
        uint value;
        if (reader.awg(out value))
        {
            Value = value;
        }
    }
    public override void 죗(죗.줅 reader)
    {
    }
}
