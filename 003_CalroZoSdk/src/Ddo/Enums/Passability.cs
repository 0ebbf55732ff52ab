/*
 * Names passability as Passable (1) and Impassable (2), with Invalid as the implicit 0 and
 * default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202742U)]
public enum Passability : uint
{
    [Description("Invalid")]
    Invalid,
    [Description("Passable")]
    Passable = 1u,
    [Description("Impassable")]
    Impassable = 2u
}
