/*
 * Defines eight sealed message classes that derive from 줐.줁, carry a 줅.줒 attribute, and fill
 * private fields inside their 죗 override from the reader passed in. One override reads nothing.
 * Two store only the object returned by 죗.죑.줅(reader), and two store that object and then a uint.
 * The other three read two or three uints through reader.awg. Every setter is private, so after
 * construction a field changes only through 죗, and until 죗 runs the getters return 0 or null.
 */
namespace 좷;

[줅.줒(1206, 34, 1469598103934665603, true, global::줅.죷.죮)]
internal sealed class ConfigurationResetMessage : 줐.줁
{
    /// <summary>
    /// The body is empty: this message has no fields, so this class's code reads nothing from the
    /// reader.
    /// </summary>
    public override void 죗(죗.줅 reader)
    {
    }
}

[줅.줒(1206, 31, 4953169953723056587, false, global::줅.죷.죮)]
internal sealed class ConfigurationDataMessage : 줐.줁
{
    /// <summary>
    /// Returns null until 죗 has run, because data is assigned only there.
    /// </summary>
    public object GetData()
    {
        return data;
    }

    private void SetData(object data)
    {
        this.data = data;
    }

    public override void 죗(죗.줅 reader)
    {
        // Stores whatever 죗.죑.줅 returns for this reader, with no null or type check.
        SetData(global::죗.죑.줅(reader));
    }

    private object data;
}

[줅.줒(1206, 7, 11132185798636080548, false, global::줅.죷.줅)]
internal sealed class ConfigurationValueMessage : 줐.줁
{
    public object GetData()
    {
        return data;
    }

    private void SetData(object data)
    {
        this.data = data;
    }

    public uint GetValue()
    {
        return value;
    }

    private void SetValue(uint value)
    {
        this.value = value;
    }

    public override void 죗(죗.줅 reader)
    {
        // 죗.죑.줅 gets the reader before awg is called, and the calls on that shared reader must
        // stay in this order.
        SetData(global::죗.죑.줅(reader));

        uint value;
        reader.awg(out value);

        SetValue(value);
    }

    private object data;
    private uint value;
}

[줅.줒(1206, 10, 11132185798636080548, false, global::줅.죷.줅)]
internal sealed class ConfigurationOptionMessage : 줐.줁
{
    public object GetData()
    {
        return data;
    }

    private void SetData(object data)
    {
        this.data = data;
    }

    public uint GetValue()
    {
        return value;
    }

    private void SetValue(uint value)
    {
        this.value = value;
    }

    public override void 죗(죗.줅 reader)
    {
        // Same call order as in ConfigurationValueMessage: the object first, then the uint through
        // awg.
        SetData(global::죗.죑.줅(reader));

        uint value;
        reader.awg(out value);

        SetValue(value);
    }

    private object data;
    private uint value;
}

[줅.줒(1206, 12, 12820164083235387010, false, global::줅.죷.줅)]
internal sealed class ConfigurationValuesMessage : 줐.줁
{
    public uint GetFirst()
    {
        return first;
    }

    private void SetFirst(uint first)
    {
        this.first = first;
    }

    public uint GetSecond()
    {
        return second;
    }

    private void SetSecond(uint second)
    {
        this.second = second;
    }

    public uint GetThird()
    {
        return third;
    }

    private void SetThird(uint third)
    {
        this.third = third;
    }

    public override void 죗(죗.줅 reader)
    {
        // Three awg calls fill first, second and third in call order, so reordering them changes
        // which read value each getter returns.
        uint value1;
        reader.awg(out value1);

        SetFirst(value1);

        uint value2;
        reader.awg(out value2);

        SetSecond(value2);

        uint value3;
        reader.awg(out value3);

        SetThird(value3);
    }

    private uint first;
    private uint second;
    private uint third;
}

[줅.줒(1198, 5, 11127400724031052401, false, global::줅.죷.죮)]
internal sealed class FeatureMaskMessage : 줐.줁
{
    public uint GetIndex()
    {
        return index;
    }

    private void SetIndex(uint index)
    {
        this.index = index;
    }

    public uint GetEnabledMask()
    {
        return enabledMask;
    }

    private void SetEnabledMask(uint enabledMask)
    {
        this.enabledMask = enabledMask;
    }

    public override void 죗(죗.줅 reader)
    {
        // The index is read before the mask, and the mask is stored as a raw uint with no bit
        // checks.
        uint index;
        reader.awg(out index);

        SetIndex(index);

        uint enabledMask;
        reader.awg(out enabledMask);

        SetEnabledMask(enabledMask);
    }

    private uint index;
    private uint enabledMask;
}

[줅.줒(3273, 5, 4953169953723056587, false, global::줅.죷.죮)]
internal sealed class ObjectDataMessage : 줐.줁
{
    public object GetData()
    {
        return data;
    }

    private void SetData(object data)
    {
        this.data = data;
    }

    public override void 죗(죗.줅 reader)
    {
        SetData(global::죗.죑.줅(reader));
    }

    private object data;
}

[줅.줒(3338, 13, 11127400724031052401, false, global::줅.죷.죮)]
internal sealed class SpellMovedMessage : 줐.줁
{
    public uint GetFrom()
    {
        return from;
    }

    private void SetFrom(uint from)
    {
        this.from = from;
    }

    public uint GetTo()
    {
        return to;
    }

    private void SetTo(uint to)
    {
        this.to = to;
    }

    public override void 죗(죗.줅 reader)
    {
        // The from value is read before the to value, and neither value is checked against any
        // range.
        uint from;
        reader.awg(out from);

        SetFrom(from);

        uint to;
        reader.awg(out to);

        SetTo(to);
    }

    private uint from;
    private uint to;
}
