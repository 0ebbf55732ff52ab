/*
 * Names quest layers with Invalid at 0 as the default and members from 1 to 12 with no gaps. The
 * number in a name is not its value: Layer10, Layer11 and Layer12 are 1, 2 and 3, and Layer1
 * through Layer9 are 4 through 12.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[Properties.EnumSource(0x23000128u)]
public enum QuestLayers : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,
    /// <summary>
    /// Example: Layer5 is 5 + 3 = 8, while Layer10 is 10 − 9 = 1, so sorting by value puts Layer10
    /// first.
    /// </summary>
    [System.ComponentModel.Description("Layer10")]
    Layer10 = 1, // 0x00000001
    [System.ComponentModel.Description("Layer11")]
    Layer11 = 2, // 0x00000002
    [System.ComponentModel.Description("Layer12")]
    Layer12 = 3, // 0x00000003
    [System.ComponentModel.Description("Layer1")]
    Layer1 = 4, // 0x00000004
    [System.ComponentModel.Description("Layer2")]
    Layer2 = 5, // 0x00000005
    [System.ComponentModel.Description("Layer3")]
    Layer3 = 6, // 0x00000006
    [System.ComponentModel.Description("Layer4")]
    Layer4 = 7, // 0x00000007
    [System.ComponentModel.Description("Layer5")]
    Layer5 = 8, // 0x00000008
    [System.ComponentModel.Description("Layer6")]
    Layer6 = 9, // 0x00000009
    [System.ComponentModel.Description("Layer7")]
    Layer7 = 10, // 0x0000000A
    [System.ComponentModel.Description("Layer8")]
    Layer8 = 11, // 0x0000000B
    [System.ComponentModel.Description("Layer9")]
    Layer9 = 12, // 0x0000000C
}
