/*
 * Names three detected target kinds, Undead, Monster and Trap, at 1 to 3, with Invalid at 0 as the
 * default.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>WeaponImbue_OnDetectType - 4 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587202820)]
public enum WeaponImbue_OnDetectType : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Undead")]
    Undead = 1,
    [Description("Monster")]
    Monster = 2,
    [Description("Trap")]
    Trap = 3,
}
