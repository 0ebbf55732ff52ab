/*
 * Names effect trait codes, each with Description text equal to its member name. Values run from 0
 * to 29 and then 31 and 32. The value 30 has no member, so a raw 30 cast to this type has no name
 * and Enum.IsDefined reports false for it.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202725)]
public enum Effect_Traits : uint
{
    [Description("Undef")]
    Undef = 0,
    /// <summary>
    /// The attribute drain members are scattered at 1, 15, 18, 20, 22 and 23, so no single range
    /// picks them out.
    /// </summary>
    [Description("StrengthDrain")]
    StrengthDrain = 1,
    [Description("Magic")]
    Magic = 2,
    [Description("Stun")]
    Stun = 3,
    [Description("Insanity")]
    Insanity = 4,
    [Description("Sickness")]
    Sickness = 5,
    [Description("Exhaustion")]
    Exhaustion = 6,
    [Description("Disease")]
    Disease = 7,
    [Description("Fatigue")]
    Fatigue = 8,
    [Description("Death")]
    Death = 9,
    [Description("Blindness")]
    Blindness = 10,
    [Description("Nausea")]
    Nausea = 11,
    [Description("NegativeEnergy")]
    NegativeEnergy = 12,
    [Description("Deafness")]
    Deafness = 13,
    [Description("Dazzle")]
    Dazzle = 14,
    [Description("IntelligenceDrain")]
    IntelligenceDrain = 15,
    [Description("Confusion")]
    Confusion = 16,
    [Description("Fear")]
    Fear = 17,
    [Description("WisdomDrain")]
    WisdomDrain = 18,
    [Description("EnergyDrain")]
    EnergyDrain = 19,
    [Description("DexterityDrain")]
    DexterityDrain = 20,
    [Description("Daze")]
    Daze = 21,
    [Description("CharismaDrain")]
    CharismaDrain = 22,
    [Description("ConstitutionDrain")]
    ConstitutionDrain = 23,
    [Description("Poison")]
    Poison = 24,
    [Description("Petrification")]
    Petrification = 25,
    [Description("Invisibility")]
    Invisibility = 26,
    [Description("Curse")]
    Curse = 27,
    [Description("Paralysis")]
    Paralysis = 28,
    [Description("Charm")]
    Charm = 29,
    /// <summary>
    /// Enchantment is 31, not 30, so counting the members does not give the highest value.
    /// </summary>
    [Description("Enchantment")]
    Enchantment = 31,
    [Description("Sleep")]
    Sleep = 32
}
