/*
 * Names quest update kinds 1 to 3; Invalid at 0 is the default, and descriptions match the names.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[Properties.EnumSource(0x23000150u)]
public enum Quest_UpdateType : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,
    [System.ComponentModel.Description("Bestow")]
    Bestow = 1, // 0x00000001
    [System.ComponentModel.Description("Advance")]
    Advance = 2, // 0x00000002
    [System.ComponentModel.Description("Flag")]
    Flag = 3, // 0x00000003
}
