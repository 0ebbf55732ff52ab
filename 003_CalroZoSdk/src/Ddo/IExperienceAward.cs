namespace CalroZo.Sdk.Ddo;

/// <summary>
/// One row of the quest experience report.
/// </summary>
public interface IExperienceAward
{
    /// <summary>
    /// Xp is null for rows without a figure, such as text-only rows.
    /// </summary>
    string Name { get; }
    int? Xp { get; }
    string RepeatPenalty { get; }
    bool IsRepeat { get; }

    /// <summary>
    /// True for the divider-style row marking the total.
    /// </summary>
    bool IsFinished { get; }
}
