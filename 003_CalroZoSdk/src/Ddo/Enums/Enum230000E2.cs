/*
 * Names All at 1 and Default at 2, as Enum230000DE does, and adds Invalid at 0 so that the default
 * value is named.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202786)]
public enum Enum230000E2 : UInt32
{
    [Description("Invalid")]
    Invalid = 0x00000000, 
    [Description("All")]
    All = 0x00000001, 
    [Description("Default")]
    Default = 0x00000002, 
}
