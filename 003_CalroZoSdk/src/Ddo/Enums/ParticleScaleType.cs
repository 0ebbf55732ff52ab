/*
 * Total is 1 and None is 3, leaving 2 unnamed; the two members after None count up implicitly to 4
 * and 5.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202635U)]
public enum ParticleScaleType : uint
{
    [Description("Total")]
    Total = 1u,
    [Description("None")]
    None = 3u,
    [Description("ModelChildScaleOnly")]
    ModelChildScaleOnly,
    [Description("TotalExcludeChildScale")]
    TotalExcludeChildScale
}
