namespace CalroZo.Sdk.Ddo;

/// <summary>
/// A per-player tally (e.g. kills) in the quest report sidebar.
/// </summary>
public interface IPlayerTally
{
    /// <summary>
    /// Count is null when the report gave no number for this player.
    /// </summary>
    string Name { get; }
    int? Count { get; }

    /// <summary>
    /// True for the highlighted player's own row.
    /// </summary>
    bool IsPlayer { get; }
}
