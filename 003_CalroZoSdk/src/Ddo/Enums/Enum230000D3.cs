/*
 * Holds two UInt32 codes with None at 1, so default(Enum230000D3) is Undef rather than None.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202771)]
public enum Enum230000D3 : UInt32
{
    [Description("Undef")]
    Undef = 0x00000000, 
    [Description("None")]
    None = 0x00000001, 
}
