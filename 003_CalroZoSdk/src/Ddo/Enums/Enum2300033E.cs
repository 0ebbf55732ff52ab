/*
 * Invalid at 0, then MajorGoodLuck 1, MinorBadLuck 2, MinorGoodLuck 3 and MajorBadLuck 4; good and
 * bad alternate, so no numeric threshold separates them.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203390u)]
    public enum Enum2300033E: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("MajorGoodLuck")]
        MajorGoodLuck = 1u,
        [Description("MinorBadLuck")]
        MinorBadLuck = 2u,
        [Description("MinorGoodLuck")]
        MinorGoodLuck = 3u,
        [Description("MajorBadLuck")]
        MajorBadLuck = 4u,
    }
}
