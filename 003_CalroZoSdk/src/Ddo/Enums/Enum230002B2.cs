/*
 * Only Default is named, at 0, so a zero-initialised field reads as Default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203250u)]
    public enum Enum230002B2: uint
    {
        [Description("Default")]
        Default = 0u,
    }
}
