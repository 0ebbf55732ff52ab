/*
 * Lists attack types as uint codes, with Undef at 0 and named types at 3 to 12, while codes 1 and
 * 2 are not defined.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202723)]
public enum Combat_AttackType : uint
{
    [Description("Undef")]
    Undef = 0,
    /// <summary>
    /// Thrown, Missile and Launched sit at 3, 5 and 9, apart from one another, so they share no
    /// numeric range.
    /// </summary>
    [Description("Thrown")]
    Thrown = 3,
    [Description("Magic")]
    Magic = 4,
    [Description("Missile")]
    Missile = 5,
    [Description("Weapon")]
    Weapon = 6,
    [Description("Melee")]
    Melee = 7,
    [Description("Innate")]
    Innate = 8,
    [Description("Launched")]
    Launched = 9,
    [Description("Trap")]
    Trap = 10,
    [Description("Environment")]
    Environment = 11,
    [Description("WeaponProc")]
    WeaponProc = 12
}
