/*
 * 죗 reads three objects through 죗.죑.줅, then one uint, then a fourth object, and fills the
 * properties in that stream order.
 */
namespace 좿;

[global::줅.줒(2854, 9, 13019944389119551098UL, false, global::줅.죷.죮)]
internal sealed class Message2854_9 : global::줐.줁
{
    public object FirstObject { get; private set; }

    public object SecondObject { get; private set; }

    public object ThirdObject { get; private set; }

    public uint Number { get; private set; }

    public object FourthObject { get; private set; }

    public override void 죗(죗.줅 reader)
    {
        FirstObject = global::죗.죑.줅(reader);
        SecondObject = global::죗.죑.줅(reader);
        ThirdObject = global::죗.죑.줅(reader);
        // Number is read between the third and fourth objects, so moving this step changes which
        // data each property receives.
        uint number;
        reader.awg(out number);
        Number = number;
        FourthObject = global::죗.죑.줅(reader);
    }
}
