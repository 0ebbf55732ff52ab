namespace CalroZo.Sdk.Ddo;

/// <summary>
/// An update to a timed effect's remaining seconds and paused state.
/// </summary>
public interface IEffectUpdateDuration
{
    /// <summary>
    /// RemainingSeconds stays fixed while IsPaused is true.
    /// </summary>
    float OriginalDuration { get; }
    int RemainingSeconds { get; }
    bool IsPaused { get; }
    int EffectId { get; }
}
