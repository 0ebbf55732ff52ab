/*
 * Lists the control schemes Jumping, Swimming and Normal as uint codes 1 to 3, with Invalid at 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202890)]
public enum CombatPhysicsController_ControlScheme : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Jumping")]
    Jumping = 1,
    [Description("Swimming")]
    Swimming = 2,
    [Description("Normal")]
    Normal = 3
}
