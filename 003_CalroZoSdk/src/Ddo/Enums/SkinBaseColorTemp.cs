/*
 * Names skin base colours as uint codes with lowercase labels; code 2 is unnamed between ice (1)
 * and pumpkin (3).
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300024D)] // 587203149
public enum SkinBaseColorTemp : uint
{
    [Description("Invalid")]
    Invalid = 0x00000000,

    [Description("ice")]
    ice = 0x00000001,

    [Description("pumpkin")]
    pumpkin = 0x00000003,

}
