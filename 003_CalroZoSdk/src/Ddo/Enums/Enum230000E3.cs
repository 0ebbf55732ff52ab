/*
 * Names UInt32 codes for the kinds IID, IIDEnum, IIDString, DID, IIDDID and String, with Invalid
 * at 0. Value 6 has no member, so String is 7.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202787)]
public enum Enum230000E3 : UInt32
{
    [Description("Invalid")]
    Invalid = 0x00000000, 
    [Description("IID")]
    IID = 0x00000001, 
    [Description("IIDEnum")]
    IIDEnum = 0x00000002, 
    [Description("IIDString")]
    IIDString = 0x00000003, 
    [Description("DID")]
    DID = 0x00000004, 
    [Description("IIDDID")]
    IIDDID = 0x00000005, 
    [Description("String")]
    String = 0x00000007, 
}
