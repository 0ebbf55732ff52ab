/*
 * Immutable tally of a name, an optional count and a player flag; Clone returns a new instance
 * with the same three values.
 */
using CalroZo.Sdk.Ddo;

namespace 죛;

internal sealed class PlayerTally : IPlayerTally
{
    public string Name { get; init; }

    public int? Count { get; init; }

    public bool IsPlayer { get; init; }

    public PlayerTally Clone()
    {
        return new PlayerTally
        {
            Name = Name,
            Count = Count,
            IsPlayer = IsPlayer
        };
    }
}
