namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Experience types.
/// </summary>
public enum ExperienceType
{
    /// <summary>
    /// Heroic experience.
    /// </summary>
    Heroic = 0,

    /// <summary>
    /// Epic experience.
    /// </summary>
    Epic = 1,

    /// <summary>
    /// Legendary experience.
    /// </summary>
    Legendary = 2,

    /// <summary>
    /// Reaper experience.
    /// </summary>
    Reaper = 3,

    /// <summary>
    /// Kinds of a quest's experience award, as the adventure log names them.
    /// </summary>
    Quest = 4,
    EpicAchievement = 5,
    LegendaryAchievement = 6,
    PerfectCompletion = 7,

    /// <summary>
    /// Invalid.
    /// </summary>
    Unknown = 0xff,
    None = Unknown,
}
