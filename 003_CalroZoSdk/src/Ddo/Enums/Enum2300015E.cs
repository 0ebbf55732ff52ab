/*
 * Declares a uint-backed enum whose only named value is Invalid at 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202910u)]
    public enum Enum2300015E: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
    }
}
