/*
 * Three uint values numbered from 1; None is 3, not 0, and a zero default has no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202873u)]
    public enum Enum23000139: uint
    {
        [Description("Fast")]
        Fast = 1u,
        [Description("All")]
        All = 2u,
        [Description("None")]
        None = 3u,
    }
}
