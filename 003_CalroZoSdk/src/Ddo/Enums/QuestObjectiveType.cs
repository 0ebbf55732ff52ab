/*
 * Names quest objective kinds 1 to 3, with Invalid at 0 as the default, each description equal to
 * its name.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[Properties.EnumSource(0x2300026Eu)]
public enum QuestObjectiveType : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,
    [System.ComponentModel.Description("Completion")]
    Completion = 1, // 0x00000001
    [System.ComponentModel.Description("Failure")]
    Failure = 2, // 0x00000002
    [System.ComponentModel.Description("Optional")]
    Optional = 3, // 0x00000003
}
