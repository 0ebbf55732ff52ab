/*
 * Defines eight more 줐.줁 messages, each filling private fields in its 죗 override.
 * ServiceReadyMessage and ViewClosedMessage read nothing. SpellAdded, SpellRemoved and ViewOpened
 * each read one uint, and CharacterIdMessage reads one ulong. SpellbookDataMessage stores the
 * object from 죗.죑.줅(reader), and CharacterDataMessage stores that object and then reads a ulong.
 */
namespace 좷;

[줅.줒(2041, 1, 1469598103934665603, true, global::줅.죷.죗)]
internal sealed class ServiceReadyMessage : 줐.줁
{
    public override void 죗(죗.줅 reader)
    {
    }
}

[줅.줒(3338, 8, 4953164456164915532, false, global::줅.죷.죮)]
internal sealed class SpellAddedMessage : 줐.줁
{
    public uint GetSpellId()
    {
        return spellId;
    }

    private void SetSpellId(uint spellId)
    {
        this.spellId = spellId;
    }

    public override void 죗(죗.줅 reader)
    {
        // The local is named add, but it holds the id that GetSpellId later returns.
        uint add;
        reader.awg(out add);

        SetSpellId(add);
    }

    private uint spellId;
}

[줅.줒(3338, 2, 4953169953723056587, false, global::줅.죷.죮)]
internal sealed class SpellbookDataMessage : 줐.줁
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
        // The returned object is kept as is, so GetData gives null until 죗 has run.
        SetData(global::죗.죑.줅(reader));
    }

    private object data;
}

[줅.줒(1816, 2, 4953164456164915532, false, global::줅.죷.죮)]
internal sealed class ViewOpenedMessage : 줐.줁
{
    public uint GetView()
    {
        return view;
    }

    private void SetView(uint view)
    {
        this.view = view;
    }

    public override void 죗(죗.줅 reader)
    {
        // The value read into the local called enabled is what GetView returns, and nothing limits
        // its range.
        uint enabled;
        reader.awg(out enabled);

        SetView(enabled);
    }

    private uint view;
}

[줅.줒(1816, 1, 1469598103934665603, true, global::줅.죷.죮)]
internal sealed class ViewClosedMessage : 줐.줁
{
    public override void 죗(죗.줅 reader)
    {
    }
}

[줅.줒(3338, 9, 4953164456164915532, false, global::줅.죷.죮)]
internal sealed class SpellRemovedMessage : 줐.줁
{
    public uint GetSpellId()
    {
        return spellId;
    }

    private void SetSpellId(uint spellId)
    {
        this.spellId = spellId;
    }

    public override void 죗(죗.줅 reader)
    {
        // The local named remove is the id passed to SetSpellId, and it is stored unchanged.
        uint remove;
        reader.awg(out remove);

        SetSpellId(remove);
    }

    private uint spellId;
}

[줅.줒(1581, 16, 4953171053234684798, false, global::줅.죷.줅)]
internal sealed class CharacterIdMessage : 줐.줁
{
    public ulong GetPlayerId()
    {
        return playerId;
    }

    private void SetPlayerId(ulong playerId)
    {
        this.playerId = playerId;
    }

    public override void 죗(죗.줅 reader)
    {
        ulong playerId;
        reader.awg(out playerId);

        SetPlayerId(playerId);
    }

    private ulong playerId;
}

[줅.줒(1581, 15, 11132174803519798438, false, global::줅.죷.줅)]
internal sealed class CharacterDataMessage : 줐.줁
{
    public object GetData()
    {
        return data;
    }

    private void SetData(object data)
    {
        this.data = data;
    }

    public ulong GetPlayerId()
    {
        return playerId;
    }

    private void SetPlayerId(ulong playerId)
    {
        this.playerId = playerId;
    }

    public override void 죗(죗.줅 reader)
    {
        // The object is taken from the reader before the ulong is read, so this order of calls
        // must stay fixed.
        SetData(global::죗.죑.줅(reader));
        ulong playerId;
        reader.awg(out playerId);

        SetPlayerId(playerId);
    }

    private object data;
    private ulong playerId;
}
