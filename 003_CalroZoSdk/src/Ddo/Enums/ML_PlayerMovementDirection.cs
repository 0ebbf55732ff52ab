/*
 * Uint movement directions numbered 0 to 9 without gaps, but not in compass order: Forward is 3,
 * Zero is 7 and Back is 9, so Enum.GetValues yields Invalid, ForwardRight, BackRight first.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300008Eu)]
public enum ML_PlayerMovementDirection : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("ForwardRight")]
	ForwardRight = 1u,
	[Description("BackRight")]
	BackRight = 2u,
	[Description("Forward")]
	Forward = 3u,
	[Description("Right")]
	Right = 4u,
	[Description("BackLeft")]
	BackLeft = 5u,
	[Description("Left")]
	Left = 6u,
	[Description("Zero")]
	Zero = 7u,
	[Description("ForwardLeft")]
	ForwardLeft = 8u,
	[Description("Back")]
	Back = 9u
}
