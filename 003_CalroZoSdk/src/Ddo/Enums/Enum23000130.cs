/*
 * Declares a uint-backed enum whose only named value is Undef at 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202868u)]
    public enum Enum23000130: uint
    {
        [Description("Undef")]
        Undef = 0u,
    }
}
