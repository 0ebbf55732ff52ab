/*
 * Defines four message classes with the same shape: each 죗 override reads one ulong through
 * reader.awg and exposes it through GetPlayerId. They differ only in class name and in the second
 * argument of their 줅.줒 attribute, which is 30, 32, 39 and 33. GetPlayerId returns 0 before 죗 has
 * run, because the private setter is called only there.
 */
namespace 좷;

[줅.줒(3146, 30, 4953171053234684798, false, global::줅.죷.죮)]
internal sealed class PlayerNotifyMessage : 줐.줁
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
        // awg fills the out local, which is then copied into the field, so a second call to 죗
        // overwrites the earlier id.
        reader.awg(out playerId);

        SetPlayerId(playerId);
    }

    private ulong playerId;
}

[줅.줒(3146, 32, 4953171053234684798, false, global::줅.죷.죮)]
internal sealed class PlayerStateMessage : 줐.줁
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

[줅.줒(3146, 39, 4953171053234684798, false, global::줅.죷.죮)]
internal sealed class PlayerEventMessage : 줐.줁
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

[줅.줒(3146, 33, 4953171053234684798, false, global::줅.죷.죮)]
internal sealed class PlayerStatusMessage : 줐.줁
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
