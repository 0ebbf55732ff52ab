/*
 * Names puzzle wheel colors from 1 to 6 with no gaps, with Invalid at 0 as the default. Unlike the
 * other enums here, the member names are lowercase, and the descriptions copy them exactly.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[Properties.EnumSource(0x23000269u)]
public enum PuzzleWheelColor : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,
    [System.ComponentModel.Description("green_puzzle")]
    green_puzzle = 1, // 0x00000001
    [System.ComponentModel.Description("orange_puzzle")]
    orange_puzzle = 2, // 0x00000002
    [System.ComponentModel.Description("red_puzzle")]
    red_puzzle = 3, // 0x00000003
    [System.ComponentModel.Description("yellow_puzzle")]
    yellow_puzzle = 4, // 0x00000004
    [System.ComponentModel.Description("purple_puzzle")]
    purple_puzzle = 5, // 0x00000005
    [System.ComponentModel.Description("blue_puzzle")]
    blue_puzzle = 6, // 0x00000006
}
