/*
 * Defines a message with the same layout as PlayerCannotMoveMessage: 죗 reads a ulong player id,
 * then a uint, and stores both.
 */
namespace 좷;

[줅.줒(3146, 13, 11133135776682665627, false, global::줅.죷.죮)]
internal sealed class PlayerSpeedLimitMessage : 줐.줁
{
    public ulong GetPlayerId()
    {
        return playerId;
    }

    private void SetPlayerId(ulong playerId)
    {
        this.playerId = playerId;
    }

    public uint GetSpeedLimit()
    {
        return speedLimit;
    }

    private void SetSpeedLimit(uint speedLimit)
    {
        this.speedLimit = speedLimit;
    }

    public override void 죗(죗.줅 reader)
    {
        ulong playerId;
        reader.awg(out playerId);

        SetPlayerId(playerId);

        // The speed limit is kept exactly as read, with no unit change, so callers must interpret
        // its scale themselves.
        uint speedLimitMilliph;
        reader.awg(out speedLimitMilliph);

        SetSpeedLimit(speedLimitMilliph);
    }

    private ulong playerId;
    private uint speedLimit;
}
