/*
 * Declares a uint-backed enum whose only named value is Undef at 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203018u)]
    public enum Enum230001CA: uint
    {
        [Description("Undef")]
        Undef = 0u,
    }
}
