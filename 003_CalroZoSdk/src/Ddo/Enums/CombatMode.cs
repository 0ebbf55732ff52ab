/*
 * Names the combat modes Melee 1 and Ranged 2, with Undef at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202878)]
public enum CombatMode : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Melee")]
    Melee = 1,
    [Description("Ranged")]
    Ranged = 2
}
