/*
 * Lists gore levels as uint values with Description text; Invalid holds zero, the default for an
 * unset field.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230000E4)]
public enum FXGore : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Fun")]
    Fun = 1,
    [Description("None")]
    None = 2,
    [Description("Low")]
    Low = 3,
    [Description("Normal")]
    Normal = 4,
}
