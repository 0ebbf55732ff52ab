/*
 * Five uint light slots numbered 1 to 5; with no 0 member, the default value is unnamed.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300024Bu)]
public enum LightSet : uint
{
	[Description("Light")]
	Light = 1u,
	[Description("Light2")]
	Light2 = 2u,
	[Description("Light3")]
	Light3 = 3u,
	[Description("Light4")]
	Light4 = 4u,
	[Description("Light5")]
	Light5 = 5u
}
