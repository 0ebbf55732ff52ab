/*
 * Names two reward table kinds as uint values, each with a Description equal to its member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203289u)]
public enum DailyRewardTableType : uint
{
	[Description("Gold")]
	Gold = 0x10000002u,
	[Description("Silver")]
	Silver = 0x10000003u,
}
