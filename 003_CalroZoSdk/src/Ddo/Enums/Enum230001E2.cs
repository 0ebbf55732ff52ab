/*
 * Declares a uint-backed enum whose only named value is Undef at 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203042u)]
    public enum Enum230001E2: uint
    {
        [Description("Undef")]
        Undef = 0u,
    }
}
