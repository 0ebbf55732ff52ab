/*
 * Has no member at 0, so default(Enum230000DE) is an unnamed value whose ToString is "0".
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202782)]
public enum Enum230000DE : UInt32
{
    [Description("All")]
    All = 0x00000001, 
    [Description("Default")]
    Default = 0x00000002, 
}
