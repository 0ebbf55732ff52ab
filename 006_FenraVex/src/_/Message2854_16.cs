/*
 * Reads two uints one after another from the reader given to 죗 and stores them in First and then
 * Second.
 */
namespace 좿;

[global::줅.줒(2854, 16, 11127400724031052401UL, false, global::줅.죷.죮)]
internal sealed class Message2854_16 : global::줐.줁
{
    public uint First { get; private set; }

    public uint Second { get; private set; }

    public override void 죗(죗.줅 reader)
    {
        uint first;
        reader.awg(out first);
        First = first;
        uint second;
        reader.awg(out second);
        Second = second;
    }
}
