/*
 * Names quest states 1 to 3; Invalid at 0 means an unset value reads as Invalid.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[Properties.EnumSource(0x23000011u)]
public enum QuestStatus : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,
    [System.ComponentModel.Description("Underway")]
    Underway = 1, // 0x00000001
    [System.ComponentModel.Description("Failed")]
    Failed = 2, // 0x00000002
    [System.ComponentModel.Description("Completed")]
    Completed = 3, // 0x00000003
}
