/*
 * Names the UInt32 codes 0 to 4 for dialog kinds: Invalid at 0, which is also the default, then
 * TextInput, Wait, Message and Confirmation.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202766)]
public enum Enum230000CE : UInt32
{
    [Description("Invalid")]
    Invalid = 0x00000000, 
    [Description("TextInput")]
    TextInput = 0x00000001, 
    [Description("Wait")]
    Wait = 0x00000002, 
    [Description("Message")]
    Message = 0x00000003, 
    [Description("Confirmation")]
    Confirmation = 0x00000004, 
}
