/*
 * Reads three floats one after another from the reader given to 죗 and stores them in First, Second
 * and Third, in that order.
 */
namespace 좿;

[global::줅.줒(2692, 3, 13439543172498784327UL, false, global::줅.죷.죮)]
internal sealed class Message2692_3 : global::줐.줁
{
    public float First { get; private set; }

    public float Second { get; private set; }

    public float Third { get; private set; }

    public override void 죗(죗.줅 reader)
    {
        float first;
        reader.awg(out first);
        First = first;
        float second;
        reader.awg(out second);
        Second = second;
        float third;
        reader.awg(out third);
        Third = third;
    }
}
