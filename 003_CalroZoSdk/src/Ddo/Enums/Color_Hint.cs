/*
 * Lists color hints as uint codes 0 to 4, where None at 2 is a member distinct from Undef at 0,
 * the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202850)]
public enum Color_Hint : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Affected")]
    Affected = 1,
    [Description("None")]
    None = 2,
    [Description("Buffed")]
    Buffed = 3,
    [Description("Nerfed")]
    Nerfed = 4
}
