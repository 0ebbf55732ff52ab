/*
 * Holds two UInt32 codes; None is 1, so a zeroed value reads as Undef, not None.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202770)]
public enum Enum230000D2 : UInt32
{
    [Description("Undef")]
    Undef = 0x00000000, 
    [Description("None")]
    None = 0x00000001, 
}
