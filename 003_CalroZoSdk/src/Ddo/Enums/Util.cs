/*
 * Names six comparison kinds plus Undef at 0. The enum only labels them, so whatever applies a
 * comparison must map each member to its operator itself.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>Util - 7 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587202588)]
public enum Util : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("EqualTo")]
    EqualTo = 1,
    [Description("NotEqualTo")]
    NotEqualTo = 2,
    [Description("GreaterThan")]
    GreaterThan = 3,
    [Description("LessThan")]
    LessThan = 4,
    [Description("GreaterThanOrEqualTo")]
    GreaterThanOrEqualTo = 5,
    [Description("LessThanOrEqualTo")]
    LessThanOrEqualTo = 6,
}
