/*
 * Names ladder movement values; Invalid at 0 is the default, and each description equals its name.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[Properties.EnumSource(0x23000207u)]
public enum Physics_LadderMovementTypes : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,
    [System.ComponentModel.Description("UpDown")]
    UpDown = 1, // 0x00000001
    [System.ComponentModel.Description("SideToSide")]
    SideToSide = 2, // 0x00000002
}
