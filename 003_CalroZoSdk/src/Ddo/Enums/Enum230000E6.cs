/*
 * Names two UInt32 codes: Invalid at 0, which is the default, and MovementExclusive at 1.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202790)]
public enum Enum230000E6 : UInt32
{
    [Description("Invalid")]
    Invalid = 0x00000000, 
    [Description("MovementExclusive")]
    MovementExclusive = 0x00000001, 
}
