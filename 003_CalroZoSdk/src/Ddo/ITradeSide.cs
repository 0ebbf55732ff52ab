namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;

/// <summary>
/// One side of a trade: whether it has accepted, the offered items (game object IDs),
/// and the offered currency.
/// </summary>
public interface ITradeSide
{
    /// <summary>
    /// HasAccepted may be cleared again whenever the offer changes, since each change raises a new
    /// state version.
    /// </summary>
    bool HasAccepted { get; }
    IReadOnlyList<ulong> Items { get; }
    /// <summary>
    /// Each coin type is kept as a separate count and is never added into one total.
    /// </summary>
    uint Platinum { get; }
    uint Gold { get; }
    uint Silver { get; }
    uint Copper { get; }
}
