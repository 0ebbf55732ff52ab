/*
 * Names shop icon kinds as uint codes 0 to 5; Invalid is zero and the default, while None is a
 * separate member at 2.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300023E)] // 587203134
public enum ShopIcon : uint
{
    [Description("Invalid")]
    Invalid = 0x00000000,

    [Description("Henchmen")]
    Henchmen = 0x00000001,

    [Description("None")]
    None = 0x00000002,

    [Description("Pawnbroker")]
    Pawnbroker = 0x00000003,

    [Description("Vendor")]
    Vendor = 0x00000004,

    [Description("VIP")]
    VIP = 0x00000005,

}
