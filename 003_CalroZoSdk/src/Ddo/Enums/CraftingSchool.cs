/*
 * Defines the crafting schools as a uint enum tagged with an EnumSource number; Undef at 0 is the
 * default value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203178u)]
public enum CraftingSchool : uint
{
    [Description("Undef")] Undef = 0u,
    [Description("Arcane")] Arcane = 1u,
    [Description("Divine")] Divine = 2u,
    [Description("Elemental")] Elemental = 3u,
    [Description("Cannith")] Cannith = 4u
}
