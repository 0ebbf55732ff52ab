/*
 * Lists six abilities as uint codes 1 to 6, with Undef at 0. The code order runs from Charisma to
 * Dexterity and is not alphabetical, so sorting members by value does not sort them by name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203184)]
public enum CombatAbilityModMultiple : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Charisma")]
    Charisma = 1,
    [Description("Wisdom")]
    Wisdom = 2,
    [Description("Intelligence")]
    Intelligence = 3,
    [Description("Strength")]
    Strength = 4,
    [Description("Constitution")]
    Constitution = 5,
    [Description("Dexterity")]
    Dexterity = 6
}
