/*
 * Names four tomes plus Undef as uint values 0 to 4. Undef at 0 is what an unset field or default
 * value reads as.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>UniversalTome - 5 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203385)]
public enum UniversalTome : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Sharn")]
    Sharn = 1,
    [Description("Morgrave")]
    Morgrave = 2,
    [Description("Lamordia")]
    Lamordia = 3,
    [Description("Demonlords")]
    Demonlords = 4,
}
