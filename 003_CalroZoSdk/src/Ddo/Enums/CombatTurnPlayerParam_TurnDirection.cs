/*
 * Lists turn directions as uint codes 1 to 4, with Invalid at 0. Clockwise 1 and CounterClockwise
 * 4 are not adjacent.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202713)]
public enum CombatTurnPlayerParam_TurnDirection : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Clockwise")]
    Clockwise = 1,
    [Description("Furthest")]
    Furthest = 2,
    [Description("Nearest")]
    Nearest = 3,
    [Description("CounterClockwise")]
    CounterClockwise = 4
}
