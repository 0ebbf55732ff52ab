/*
 * Names four healing priority entries, Henchman, Master, Player and GuardedTarget, as uint values
 * 1 to 4.
 */
using CalroZo.Sdk.Properties;
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230002a1)]
public enum AIHealingPriorityEntry : uint
{
    [Description("Undef")] Undef = 0,
    [Description("Henchman")] Henchman = 1,
    [Description("Master")] Master = 2,
    [Description("Player")] Player = 3,
    [Description("GuardedTarget")] GuardedTarget = 4,
}
