/*
 * Enumerates creature traits as a uint enum with Description strings equal to the member names and
 * an EnumSource tag number.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202741u)]
public enum CreatureTrait : uint
{
    [Description("Undef")] Undef = 0u,
    /// <summary>
    /// The values are sequence numbers, not bit flags, so one CreatureTrait field holds only a
    /// single trait at a time.
    /// </summary>
    [Description("Boss")] Boss = 1u,
    [Description("Player")] Player = 2u,
    [Description("Fire")] Fire = 3u,
    [Description("Baatezu")] Baatezu = 4u,
    [Description("Swarm")] Swarm = 5u,
    [Description("Cold")] Cold = 6u,
    [Description("Angel")] Angel = 7u,
    [Description("Lawful")] Lawful = 8u,
    [Description("Aquatic")] Aquatic = 9u,
    [Description("Floating")] Floating = 10u,
    /// <summary>
    /// Values 11, 13 and 28 have no member, so casting one of those numbers gives an unnamed value
    /// that Enum.IsDefined rejects and ToString prints as a bare number.
    /// </summary>
    [Description("Shapechanger")] Shapechanger = 12u,
    [Description("Air")] Air = 14u,
    [Description("Reptilian")] Reptilian = 15u,
    [Description("Goblinoid")] Goblinoid = 16u,
    [Description("Water")] Water = 17u,
    [Description("Native")] Native = 18u,
    [Description("Chaotic")] Chaotic = 19u,
    [Description("Incorporeal")] Incorporeal = 20u,
    [Description("Earth")] Earth = 21u,
    [Description("Evil")] Evil = 22u,
    [Description("Good")] Good = 23u,
    [Description("Extraplanar")] Extraplanar = 24u,
    [Description("Tanarri")] Tanarri = 25u,
    [Description("Neutral")] Neutral = 26u,
    [Description("Summoned")] Summoned = 27u,
    [Description("Baby")] Baby = 29u,
    [Description("NoIntelligence")] NoIntelligence = 30u,
    [Description("NoConstitution")] NoConstitution = 31u,
    [Description("UnderstandsCommon")] UnderstandsCommon = 32u
}
