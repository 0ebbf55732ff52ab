/*
 * Three consecutive uint values from Invalid at 0 to 2, each described by its own name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202988u)]
    public enum Enum230001AC: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("Turbine")]
        Turbine = 1u,
        [Description("TurbineAdmin")]
        TurbineAdmin = 2u,
    }
}
