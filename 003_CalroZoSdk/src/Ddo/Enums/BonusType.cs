/*
 * Gives bonus category names uint values from Undef = 0 up to Fortune = 78, with each Description
 * text spelled exactly like its member. Because Undef is 0, default(BonusType) and zero-filled
 * data read as Undef. The values 20 and 77 have no member, so casting them yields an unnamed
 * BonusType that ToString prints as a number. Unlike BoneType, these values are small and
 * zero-based.
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202823)]
public enum BonusType : uint
{
    [System.ComponentModel.Description("Undef")]
    Undef = 0,

    /// <summary>
    /// Sacred through Condition take 1 to 19 in declaration order, so in that stretch a member's
    /// value equals its position counted after Undef.
    /// </summary>
    [System.ComponentModel.Description("Sacred")]
    Sacred = 1,

    [System.ComponentModel.Description("Alchemical")]
    Alchemical = 2,

    [System.ComponentModel.Description("Armor")]
    Armor = 3,

    [System.ComponentModel.Description("Competence")]
    Competence = 4,

    [System.ComponentModel.Description("Shield")]
    Shield = 5,

    [System.ComponentModel.Description("Resistance")]
    Resistance = 6,

    [System.ComponentModel.Description("Luck")]
    Luck = 7,

    [System.ComponentModel.Description("Inherent")]
    Inherent = 8,

    [System.ComponentModel.Description("Deflection")]
    Deflection = 9,

    [System.ComponentModel.Description("NaturalArmor")]
    NaturalArmor = 10,

    [System.ComponentModel.Description("Circumstance")]
    Circumstance = 11,

    [System.ComponentModel.Description("Enhancement")]
    Enhancement = 12,

    [System.ComponentModel.Description("Morale")]
    Morale = 13,

    [System.ComponentModel.Description("Racial")]
    Racial = 14,

    [System.ComponentModel.Description("Size")]
    Size = 15,

    [System.ComponentModel.Description("Dodge")]
    Dodge = 16,

    [System.ComponentModel.Description("Profane")]
    Profane = 17,

    [System.ComponentModel.Description("Insight")]
    Insight = 18,

    /// <summary>
    /// Condition is 19 and Penalty is 21, so 20 is skipped. A loop stepping by one from 0 to 78
    /// meets two values, 20 and 77, for which Enum.IsDefined returns false.
    /// </summary>
    [System.ComponentModel.Description("Condition")]
    Condition = 19,

    [System.ComponentModel.Description("Penalty")]
    Penalty = 21,

    [System.ComponentModel.Description("DamageOverTime")]
    DamageOverTime = 22,

    [System.ComponentModel.Description("Bane")]
    Bane = 23,

    [System.ComponentModel.Description("Unique")]
    Unique = 24,

    [System.ComponentModel.Description("Good")]
    Good = 25,

    [System.ComponentModel.Description("Light")]
    Light = 26,

    [System.ComponentModel.Description("Chaotic")]
    Chaotic = 27,

    [System.ComponentModel.Description("Magic")]
    Magic = 28,

    [System.ComponentModel.Description("Lawful")]
    Lawful = 29,

    [System.ComponentModel.Description("Evil")]
    Evil = 30,

    [System.ComponentModel.Description("Mutation")]
    Mutation = 31,

    [System.ComponentModel.Description("Spawn")]
    Spawn = 32,

    [System.ComponentModel.Description("HeroicCompanion")]
    HeroicCompanion = 33,

    [System.ComponentModel.Description("ActionPoint")]
    ActionPoint = 34,

    [System.ComponentModel.Description("Tired")]
    Tired = 35,

    [System.ComponentModel.Description("XPRegenOverTime")]
    XPRegenOverTime = 36,

    /// <summary>
    /// The Usage members do not form one block. UsageMinLevel to UsageClassRequired take 37 to 40,
    /// Generic sits at 41, UsageAlignmentRequired is 42, UsageMinGuildLevel is 45, and the airship
    /// and amenity members take 49 to 52, so no single range test covers every Usage member.
    /// </summary>
    [System.ComponentModel.Description("UsageMinLevel")]
    UsageMinLevel = 37,

    [System.ComponentModel.Description("UsageDifficulty")]
    UsageDifficulty = 38,

    [System.ComponentModel.Description("UsageRaceRequired")]
    UsageRaceRequired = 39,

    [System.ComponentModel.Description("UsageClassRequired")]
    UsageClassRequired = 40,

    [System.ComponentModel.Description("Generic")]
    Generic = 41,

    [System.ComponentModel.Description("UsageAlignmentRequired")]
    UsageAlignmentRequired = 42,

    [System.ComponentModel.Description("Psionic")]
    Psionic = 43,

    [System.ComponentModel.Description("DDOStore")]
    DDOStore = 44,

    [System.ComponentModel.Description("UsageMinGuildLevel")]
    UsageMinGuildLevel = 45,

    [System.ComponentModel.Description("Epic")]
    Epic = 46,

    [System.ComponentModel.Description("Artifact")]
    Artifact = 47,

    [System.ComponentModel.Description("Guild")]
    Guild = 48,

    [System.ComponentModel.Description("UsageAirshipRequired")]
    UsageAirshipRequired = 49,

    [System.ComponentModel.Description("UsageAirshipInternalRequired")]
    UsageAirshipInternalRequired = 50,

    [System.ComponentModel.Description("UsageAirshipExternalRequired")]
    UsageAirshipExternalRequired = 51,

    [System.ComponentModel.Description("UsageAmenityUnique")]
    UsageAmenityUnique = 52,

    [System.ComponentModel.Description("Feat")]
    Feat = 53,

    [System.ComponentModel.Description("Implement")]
    Implement = 54,

    [System.ComponentModel.Description("Equipment")]
    Equipment = 55,

    [System.ComponentModel.Description("Primal")]
    Primal = 56,

    [System.ComponentModel.Description("Exceptional")]
    Exceptional = 57,

    [System.ComponentModel.Description("Rage")]
    Rage = 58,

    [System.ComponentModel.Description("Vitality")]
    Vitality = 59,

    [System.ComponentModel.Description("RuneArm")]
    RuneArm = 60,

    [System.ComponentModel.Description("BardicMusic")]
    BardicMusic = 61,

    [System.ComponentModel.Description("Perseverance")]
    Perseverance = 62,

    /// <summary>
    /// CombatStyle is 63 while CombatStyle2 and CombatStyle3 are 67 and 68, so the numbered
    /// variants are not CombatStyle plus 2 or 3; CombatStyle plus 2 would be 65, which is Mythic.
    /// </summary>
    [System.ComponentModel.Description("CombatStyle")]
    CombatStyle = 63,

    [System.ComponentModel.Description("Quality")]
    Quality = 64,

    [System.ComponentModel.Description("Mythic")]
    Mythic = 65,

    [System.ComponentModel.Description("Celerity")]
    Celerity = 66,

    [System.ComponentModel.Description("CombatStyle2")]
    CombatStyle2 = 67,

    [System.ComponentModel.Description("CombatStyle3")]
    CombatStyle3 = 68,

    [System.ComponentModel.Description("Determination")]
    Determination = 69,

    [System.ComponentModel.Description("Spooky")]
    Spooky = 70,

    [System.ComponentModel.Description("Legendary")]
    Legendary = 71,

    [System.ComponentModel.Description("Reaper")]
    Reaper = 72,

    [System.ComponentModel.Description("Chaos")]
    Chaos = 73,

    [System.ComponentModel.Description("Sentient")]
    Sentient = 74,

    [System.ComponentModel.Description("PlayerMoveSpeedOnly")]
    PlayerMoveSpeedOnly = 75,

    /// <summary>
    /// Dragonmark at 76 is followed by Fortune at 78, leaving 77 unnamed. Because 78 is the largest
    /// value, an array indexed by BonusType needs 79 slots.
    /// </summary>
    [System.ComponentModel.Description("Dragonmark")]
    Dragonmark = 76,

    [System.ComponentModel.Description("Fortune")]
    Fortune = 78
}
