/*
 * Enumerates creature genus values as a uint enum tagged with an EnumSource number, and each
 * member's Description matches its name exactly. Values run without gaps from Undef at 0 to
 * Gingerbread at 42. Many names join a broad kind and a subtype with an underscore, such as
 * Humanoid_Elf or Elemental_Fire.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202727u)]
public enum CreatureGenus : uint
{
    /// <summary>
    /// Undef at 0 is what default(CreatureGenus) and any zeroed field hold, so an unset genus reads
    /// as Undef.
    /// </summary>
    [Description("Undef")] Undef = 0u,
    [Description("Dragon")] Dragon = 1u,
    [Description("MagicalBeast")] MagicalBeast = 2u,
    [Description("Outsider_Earth")] Outsider_Earth = 3u,
    [Description("Elemental_Water")] Elemental_Water = 4u,
    [Description("Humanoid_Reptilian")] Humanoid_Reptilian = 5u,
    [Description("Humanoid_Halfling")] Humanoid_Halfling = 6u,
    [Description("Humanoid_Dwarf")] Humanoid_Dwarf = 7u,
    [Description("Animal")] Animal = 8u,
    [Description("Outsider_Chaotic")] Outsider_Chaotic = 9u,
    [Description("Humanoid_Orc")] Humanoid_Orc = 10u,
    [Description("Undead")] Undead = 11u,
    [Description("Plant")] Plant = 12u,
    [Description("Outsider_Evil")] Outsider_Evil = 13u,
    [Description("Giant")] Giant = 14u,
    [Description("Outsider_Air")] Outsider_Air = 15u,
    [Description("Humanoid_Aquatic")] Humanoid_Aquatic = 16u,
    [Description("Outsider_Lawful")] Outsider_Lawful = 17u,
    [Description("Vermin")] Vermin = 18u,
    [Description("Fey")] Fey = 19u,
    [Description("Construct")] Construct = 20u,
    [Description("Humanoid_Goblinoid")] Humanoid_Goblinoid = 21u,
    [Description("Humanoid_Human")] Humanoid_Human = 22u,
    [Description("Humanoid_Elf")] Humanoid_Elf = 23u,
    [Description("Elemental_Earth")] Elemental_Earth = 24u,
    [Description("Aberration")] Aberration = 25u,
    [Description("Humanoid_Gnoll")] Humanoid_Gnoll = 26u,
    [Description("Elemental_Fire")] Elemental_Fire = 27u,
    [Description("Elemental_Air")] Elemental_Air = 28u,
    [Description("Outsider_Fire")] Outsider_Fire = 29u,
    [Description("Outsider_Native")] Outsider_Native = 30u,
    [Description("MonstrousHumanoid")] MonstrousHumanoid = 31u,
    [Description("Outsider_Good")] Outsider_Good = 32u,
    [Description("Ooze")] Ooze = 33u,
    [Description("Humanoid_Gnome")] Humanoid_Gnome = 34u,
    [Description("Outsider_Water")] Outsider_Water = 35u,
    [Description("LivingConstruct")] LivingConstruct = 36u,
    /// <summary>
    /// The Former members carry a current genus and a prior one in a single value; there is no
    /// Flags attribute, so they cannot be built by ORing Undead with LivingConstruct.
    /// </summary>
    [Description("Undead_Former_LivingConstruct")] Undead_Former_LivingConstruct = 37u,
    [Description("Outsider_Lawful_Former_LivingConstruct")] Outsider_Lawful_Former_LivingConstruct = 38u,
    [Description("Undead_Former_Humanoid")] Undead_Former_Humanoid = 39u,
    /// <summary>
    /// Members are not grouped by kind: Humanoid values are scattered (6, 7, 10, 16, 21 and more),
    /// so a numeric range check cannot select one kind.
    /// </summary>
    [Description("Humanoid_Animal")] Humanoid_Animal = 40u,
    [Description("Reptilian_Animal")] Reptilian_Animal = 41u,
    [Description("Gingerbread")] Gingerbread = 42u
}
