/*
 * Lists four movement styles as uint values 0 to 3, and an unset field holds Invalid, the 0 value.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587202757)]
public enum Movement_Style : uint {
    [Description("Invalid")]
    Invalid = 0x0,
    [Description("Walking")]
    Walking = 0x1,
    [Description("Running")]
    Running = 0x2,
    [Description("Idle")]
    Idle = 0x3,
}
