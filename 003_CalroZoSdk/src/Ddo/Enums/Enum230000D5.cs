/*
 * Names UInt32 codes 0 to 5: Invalid at 0, then peace, dive, riding, sneak and wall_sneak, each
 * with a DescriptionAttribute equal to its name.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202773)]
public enum Enum230000D5 : UInt32
{
    [Description("Invalid")]
    Invalid = 0x00000000, 
    [Description("peace")]
    peace = 0x00000001, 
    [Description("dive")]
    dive = 0x00000002, 
    [Description("riding")]
    riding = 0x00000003, 
    [Description("sneak")]
    sneak = 0x00000004, 
    [Description("wall_sneak")]
    wall_sneak = 0x00000005, 
}
