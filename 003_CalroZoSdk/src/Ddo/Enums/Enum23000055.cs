/*
 * Names three uint codes with a gap: Undef at 0, Attack at 1 and Defend at 9. Values 2 to 8 have
 * no name.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202781u)]
public enum Enum23000055 : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Attack")]
    Attack = 1,
    [Description("Defend")]
    Defend = 9,
}
