/*
 * Three consecutive uint values, Undef 0, Default 1 and DefaultIndoor 2, so a zero default reads
 * as Undef, not Default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203005u)]
    public enum Enum230001BD: uint
    {
        [Description("Undef")]
        Undef = 0u,
        [Description("Default")]
        Default = 1u,
        [Description("DefaultIndoor")]
        DefaultIndoor = 2u,
    }
}
