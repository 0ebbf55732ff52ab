/*
 * Lists blood colour settings as uint values, each carrying a Description display string.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230000E5)]
public enum FXBloodColor : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("green")]
    green = 1,
    [Description("red")]
    red = 2,
}
