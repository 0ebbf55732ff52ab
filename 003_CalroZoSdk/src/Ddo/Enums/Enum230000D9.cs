/*
 * Holds a single UInt32 member, Invalid, at 0.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202777)]
public enum Enum230000D9 : UInt32
{
    [Description("Invalid")]
    Invalid = 0x00000000, 
}
