/*
 * Three uint values, InsideOnly 1, All 2 and OutsideOnly 3, with All placed between the two
 * others; zero is unnamed.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202874u)]
    public enum Enum2300013A: uint
    {
        [Description("InsideOnly")]
        InsideOnly = 1u,
        [Description("All")]
        All = 2u,
        [Description("OutsideOnly")]
        OutsideOnly = 3u,
    }
}
