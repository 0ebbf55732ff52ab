/*
 * Names three proficiency types, with Undef at 0 as the default. Simple comes last at 3, after
 * Martial and Exotic, so it holds the highest value.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>WeaponProficiencyType - 4 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587202574)]
public enum WeaponProficiencyType : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Martial")]
    Martial = 1,
    [Description("Exotic")]
    Exotic = 2,
    [Description("Simple")]
    Simple = 3,
}
