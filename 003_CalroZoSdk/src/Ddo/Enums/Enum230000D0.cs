/*
 * Names three UInt32 codes: Invalid at 0, which is the default, Link at 1 and Quest at 2.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202768)]
public enum Enum230000D0 : UInt32
{
    [Description("Invalid")]
    Invalid = 0x00000000, 
    [Description("Link")]
    Link = 0x00000001, 
    [Description("Quest")]
    Quest = 0x00000002, 
}
