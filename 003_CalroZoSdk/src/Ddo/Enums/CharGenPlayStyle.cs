/*
 * Lists CharGen play styles as consecutive uint codes 0 to 4, with Undef at 0 as the default and
 * each Description equal to its name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203098)]
public enum CharGenPlayStyle : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Melee")]
    Melee = 1,
    [Description("Magic")]
    Magic = 2,
    [Description("Support")]
    Support = 3,
    [Description("Iconic")]
    Iconic = 4
}
