namespace 좷;

/// <summary>
/// Holds a single ulong player id, read through awg in 죗; GetPlayerId returns 0 before that read
/// happens.
/// </summary>
[줅.줒(3146, 41, 4953171053234684798, false, global::줅.죷.죮)]
internal sealed class PlayerUsePortalMessage : 줐.줁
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
