/*
 * Six consecutive uint values from Undef at 0 to AccessViolation at 5; the type itself only pairs
 * names with numbers and performs none of the actions its names suggest.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203229u)]
    public enum Enum2300029D: uint
    {
        [Description("Undef")]
        Undef = 0u,
        [Description("DoNothing")]
        DoNothing = 1u,
        [Description("DebugBreak")]
        DebugBreak = 2u,
        [Description("LogStack")]
        LogStack = 3u,
        [Description("Log")]
        Log = 4u,
        [Description("AccessViolation")]
        AccessViolation = 5u,
    }
}
