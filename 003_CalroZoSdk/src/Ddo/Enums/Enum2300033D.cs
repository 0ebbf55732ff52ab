/*
 * Invalid at 0, then Rapid 1, Rare 2 and Often 3; Rare sits between the other two, so numeric
 * order is not an order of frequency.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203389u)]
    public enum Enum2300033D: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("Rapid")]
        Rapid = 1u,
        [Description("Rare")]
        Rare = 2u,
        [Description("Often")]
        Often = 3u,
    }
}
