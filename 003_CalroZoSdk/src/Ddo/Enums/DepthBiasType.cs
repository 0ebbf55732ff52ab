/*
 * Names five forward and five backward bias steps with values 3 through 0xC, and has no member at
 * 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203096u)]
public enum DepthBiasType : uint
{
	/// <summary>
	/// BiasForwardN equals N + 2 and BiasBackwardN equals N + 7; for example, BiasBackward3 is 3 +
	/// 7 = 10 = 0xA.
	/// </summary>
	[Description("BiasForward1")]
	BiasForward1 = 0x3u,
	[Description("BiasForward2")]
	BiasForward2 = 0x4u,
	[Description("BiasForward3")]
	BiasForward3 = 0x5u,
	[Description("BiasForward4")]
	BiasForward4 = 0x6u,
	[Description("BiasForward5")]
	BiasForward5 = 0x7u,
	[Description("BiasBackward1")]
	BiasBackward1 = 0x8u,
	[Description("BiasBackward2")]
	BiasBackward2 = 0x9u,
	[Description("BiasBackward3")]
	BiasBackward3 = 0xAu,
	[Description("BiasBackward4")]
	BiasBackward4 = 0xBu,
	[Description("BiasBackward5")]
	BiasBackward5 = 0xCu,
}
