/*
 * Enumerates crest socket types as a uint enum whose values run from 1 to 23, each with a
 * Description equal to its name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203169u)]
public enum CrestSocketType : uint
{
    /// <summary>
    /// No member has value 0, so default(CrestSocketType) and a zeroed field hold an unnamed value
    /// that Enum.IsDefined rejects, and a test for an unset socket has to compare against 0.
    /// </summary>
    [Description("Octopus")] Octopus = 1u,
    [Description("Snake")] Snake = 2u,
    [Description("Bat")] Bat = 3u,
    [Description("Scorpion")] Scorpion = 4u,
    [Description("Monkey")] Monkey = 5u,
    [Description("Wolf")] Wolf = 6u,
    [Description("Spider")] Spider = 7u,
    [Description("Universal")] Universal = 8u,
    [Description("Security")] Security = 9u,
    [Description("Hammer")] Hammer = 10u,
    [Description("Scythe")] Scythe = 11u,
    [Description("Sickle")] Sickle = 12u,
    [Description("Spear")] Spear = 13u,
    [Description("Mace")] Mace = 14u,
    [Description("Sword")] Sword = 15u,
    [Description("Axe")] Axe = 16u,
    [Description("Scimitar")] Scimitar = 17u,
    [Description("Trident")] Trident = 18u,
    [Description("Kukri")] Kukri = 19u,
    [Description("Orc")] Orc = 20u,
    [Description("Gnoll")] Gnoll = 21u,
    [Description("Kobold")] Kobold = 22u,
    [Description("Defaced")] Defaced = 23u
}
