/*
 * Lists five NPC states as uint values 0 to 4, with Invalid at 0 as the default of an unset field.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587202841)]
public enum NPC_CurrentState : uint {
    [Description("Invalid")]
    Invalid = 0x0,
    [Description("Working")]
    Working = 0x1,
    [Description("Waiting")]
    Waiting = 0x2,
    [Description("Patrolling")]
    Patrolling = 0x3,
    [Description("Following")]
    Following = 0x4,
}
