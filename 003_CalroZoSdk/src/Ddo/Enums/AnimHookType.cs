/*
 * Names animation hook kinds, but values 2 through 8 have no member, so casting them gives unnamed
 * values.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230000ddU)]
public enum AnimHookType : uint
{
    [Description("Undef")]
    Undef = 0U,
    [Description("Attack")]
    Attack = 1U,
    [Description("Defend")]
    Defend = 9U,
}
