/*
 * Names twelve day patterns, each a sequence of three Fair, Cloudy or Rainy words, with values
 * running contiguously from 0x10000001 to 0x1000000C.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202999u)]
public enum DayType : uint
{
	/// <summary>
	/// No member is 0, so default(DayType) is undefined. Subtracting 0x10000000 maps the members
	/// onto 1 through 12; for example, CloudyCloudyFair is 0x1000000C, which gives 12.
	/// </summary>
	[Description("FairFairFair")]
	FairFairFair = 0x10000001u,
	[Description("CloudyCloudyCloudy")]
	CloudyCloudyCloudy = 0x10000002u,
	[Description("CloudyRainyFair")]
	CloudyRainyFair = 0x10000003u,
	[Description("FairCloudyFair")]
	FairCloudyFair = 0x10000004u,
	[Description("FairFairCloudy")]
	FairFairCloudy = 0x10000005u,
	[Description("CloudyRainyCloudy")]
	CloudyRainyCloudy = 0x10000006u,
	[Description("CloudyFairCloudy")]
	CloudyFairCloudy = 0x10000007u,
	[Description("FairRainyFair")]
	FairRainyFair = 0x10000008u,
	[Description("FairRainyCloudy")]
	FairRainyCloudy = 0x10000009u,
	[Description("CloudyFairFair")]
	CloudyFairFair = 0x1000000Au,
	[Description("FairCloudyCloudy")]
	FairCloudyCloudy = 0x1000000Bu,
	[Description("CloudyCloudyFair")]
	CloudyCloudyFair = 0x1000000Cu,
}
