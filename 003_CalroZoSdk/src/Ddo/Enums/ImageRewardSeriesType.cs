/*
 * Names image reward series by fixed uint value, with Undef at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230002EF)]
public enum ImageRewardSeriesType : uint
{
    [Description("Undef")]
    Undef = 0x0,
    /// <summary>
    /// Values 0x1 to 0xC have no member; casting one gives a value for which Enum.IsDefined returns
    /// false.
    /// </summary>
    [Description("Test")]
    Test = 0xD,
    [Description("Test2")]
    Test2 = 0xE,
    [Description("ImageRewardSeries_40thAnniversary")]
    ImageRewardSeries_40thAnniversary = 0xF,
    [Description("ImageRewardSeries_MimicFestival")]
    ImageRewardSeries_MimicFestival = 0x10,
}
