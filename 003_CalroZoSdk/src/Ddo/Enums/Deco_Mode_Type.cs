/*
 * Two lowercase modes valued 5 and 6; no member equals 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203281u)]
public enum Deco_Mode_Type : uint
{
	[Description("normal")]
	normal = 0x5u,
	[Description("shadowfell")]
	shadowfell = 0x6u,
}
