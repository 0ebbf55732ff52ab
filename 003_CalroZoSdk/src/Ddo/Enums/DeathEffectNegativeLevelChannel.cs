/*
 * Lists channels as uint values 0 to 3, with Undef at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202986u)]
public enum DeathEffectNegativeLevelChannel : uint
{
	[Description("Undef")]
	Undef = 0x0u,
	[Description("Permanent")]
	Permanent = 0x1u,
	[Description("Temporary")]
	Temporary = 0x2u,
	[Description("Continuous")]
	Continuous = 0x3u,
}
