/*
 * Names effect result codes 0 to 8 with no gaps, each Description repeating its member name. Undef
 * at 0 is what an unset result reads as.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202849)]
public enum Effect_Result : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Filtered")]
    Filtered = 1,
    [Description("Applied")]
    Applied = 2,
    [Description("Replaced")]
    Replaced = 3,
    [Description("Absorbed")]
    Absorbed = 4,
    [Description("Cancelled")]
    Cancelled = 5,
    [Description("Reflected")]
    Reflected = 6,
    [Description("Countered")]
    Countered = 7,
    [Description("Saved")]
    Saved = 8
}
