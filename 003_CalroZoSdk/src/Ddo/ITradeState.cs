namespace CalroZo.Sdk.Ddo;

/// <summary>
/// The full state of an open trade: the trade partner, the state version, and both sides.
/// </summary>
public interface ITradeState
{
    ulong PartnerId { get; }
    string PartnerName { get; }

    /// <summary>
    /// The current trade state version, used when accepting.
    /// </summary>
    int Version { get; }

    /// <summary>
    /// You is the local player's side; Partner belongs to PartnerId.
    /// </summary>
    ITradeSide You { get; }
    ITradeSide Partner { get; }
}
