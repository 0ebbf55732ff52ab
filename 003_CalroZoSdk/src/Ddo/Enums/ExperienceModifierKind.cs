namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Experience modifier types.
/// </summary>
public enum ExperienceModifierKind
{
    /// <summary>
    /// Kind not known by the SDK.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// First time difficulty modifier.
    /// </summary>
    FirstTimeDifficulty = 1,

    /// <summary>
    /// Delving related modifier.
    /// </summary>
    Delving = 2,

    /// <summary>
    /// Group size related modifier.
    /// </summary>
    GroupSize = 3,

    /// <summary>
    /// Group size related modifier, but based on character count.
    /// </summary>
    GroupSizePerCharacter = 4,

    /// <summary>
    /// Daily playthrough related modifier.
    /// </summary>
    DailyPlaythrough = 5,

    /// <summary>
    /// Persistence related modifier.
    /// </summary>
    Persistence = 6,

    /// <summary>
    /// Flawless victory related modifier.
    /// </summary>
    FlawlessVictory = 7,

    /// <summary>
    /// Kills related modifier.
    /// </summary>
    Kills = 8,


    /// <summary>
    /// Traps related modifier.
    /// </summary>
    Traps = 9,


    /// <summary>
    /// Secret doors related modifier.
    /// </summary>
    SecretDoors = 10,

    /// <summary>
    /// Breakables related modifier.
    /// </summary>
    Breakables = 11,

    /// <summary>
    /// Level penalty related modifier.
    /// </summary>
    LevelPenalty = 12,

    /// <summary>
    /// Repeat penalty related modifier.
    /// </summary>
    RepeatPenalty = 13,

    /// <summary>
    /// Set boosts and bonus modifiers, as the adventure log names them.
    /// </summary>
    BoostSingleOut = 14,
    BoostChain = 15,
    BoostArtifact = 16,
    BoostShroud = 17,
    VipBonus = 18,
    ShroudMod = 19,
    GACMod = 20,
    LCMod = 21,
    ModeratelyIncreasedBonusMod = 22,
    SubscriptionMod = 23,
    LevelXpMod = 24,
    LowLevelMod = 25,
    TierXpMod = 26,
}
