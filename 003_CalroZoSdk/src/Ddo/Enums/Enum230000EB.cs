/*
 * Holds the same eighteen members, with the same values and descriptions, as Enum230000EA, from
 * Invalid at 0 to runlock at 0x11. A value cast between the two types therefore keeps its member
 * name.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// 587202795 is 0x230000EB in hex, the same digits as this type's name.
/// </summary>
[EnumSource(587202795)]
public enum Enum230000EB : UInt32
{
    [Description("Invalid")]
    Invalid = 0x00000000, 
    [Description("forward")]
    forward = 0x00000001, 
    [Description("backward")]
    backward = 0x00000002, 
    [Description("stop")]
    stop = 0x00000003, 
    [Description("turn_right")]
    turn_right = 0x00000004, 
    [Description("turn_left")]
    turn_left = 0x00000005, 
    [Description("strafe_right")]
    strafe_right = 0x00000006, 
    [Description("strafe_left")]
    strafe_left = 0x00000007, 
    [Description("jump")]
    jump = 0x00000008, 
    [Description("flip_around")]
    flip_around = 0x00000009, 
    [Description("flip_right")]
    flip_right = 0x0000000A, 
    [Description("flip_left")]
    flip_left = 0x0000000B, 
    [Description("dodge_left")]
    dodge_left = 0x0000000C, 
    [Description("dodge_right")]
    dodge_right = 0x0000000D, 
    [Description("sneak")]
    sneak = 0x0000000E, 
    /// <summary>
    /// turn_or_strafe_right and turn_or_strafe_left sit at 0x0F and 0x10, after the separate turn
    /// and strafe members at 4 to 7.
    /// </summary>
    [Description("turn_or_strafe_right")]
    turn_or_strafe_right = 0x0000000F, 
    [Description("turn_or_strafe_left")]
    turn_or_strafe_left = 0x00000010, 
    [Description("runlock")]
    runlock = 0x00000011, 
}
