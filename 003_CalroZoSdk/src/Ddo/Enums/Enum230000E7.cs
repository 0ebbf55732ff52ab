/*
 * Names UInt32 codes for categories such as Error, Warning, Critical, Admin and Collision, with
 * Undef at 0 as the default. Value 5 has no member, so Housekeep is 6.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202791)]
public enum Enum230000E7 : UInt32
{
    [Description("Undef")]
    Undef = 0x00000000, 
    [Description("Heavy")]
    Heavy = 0x00000001, 
    [Description("Error")]
    Error = 0x00000002, 
    [Description("Admin")]
    Admin = 0x00000003, 
    [Description("Collision")]
    Collision = 0x00000004, 
    [Description("Housekeep")]
    Housekeep = 0x00000006, 
    [Description("Critical")]
    Critical = 0x00000007, 
    [Description("CSM")]
    CSM = 0x00000008, 
    [Description("Verify")]
    Verify = 0x00000009, 
    [Description("Warning")]
    Warning = 0x0000000A, 
}
