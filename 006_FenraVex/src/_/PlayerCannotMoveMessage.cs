/*
 * Defines a single message whose 죗 override reads a ulong player id and then a uint. Both values
 * are stored for GetPlayerId and GetSpeedLimit.
 */
namespace 좷;

[줅.줒(3146, 21, 11133135776682665627, false, global::줅.죷.죮)]
internal sealed class PlayerCannotMoveMessage : 줐.줁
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

        // The uint is stored without conversion or range check, so GetSpeedLimit returns the raw
        // value that was read.
        uint speedLimitMilliph;
        reader.awg(out speedLimitMilliph);

        SetSpeedLimit(speedLimitMilliph);
    }

    private ulong playerId;
    private uint speedLimit;
}
