/*
 * Names two UInt32 codes: Undef at 0, which is the default, and DefaultSound at 1.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202769)]
public enum Enum230000D1 : UInt32
{
    [Description("Undef")]
    Undef = 0x00000000, 
    [Description("DefaultSound")]
    DefaultSound = 0x00000001, 
}
