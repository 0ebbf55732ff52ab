/*
 * Holds one UInt32 member, Invalid at 0, so any other value is unnamed.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202767)]
public enum Enum230000CF : UInt32
{
    [Description("Invalid")]
    Invalid = 0x00000000, 
}
