/*
 * Names runearm charge states with Undef at 0; code 3 has no member, so Cooldown is 4, not 3.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203193)]
public enum RunearmChargeState : uint {
	[Description("Undef")]
	Undef = 0,
	[Description("Hold")]
	Hold = 1,
	[Description("Charging")]
	Charging = 2,
	[Description("Cooldown")]
	Cooldown = 4,
	[Description("Decay")]
	Decay = 5,
	[Description("Idle")]
	Idle = 6
}
