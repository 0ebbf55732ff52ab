/*
 * Lists draw modes with contiguous uint values 0 through 8.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202666u)]
public enum DrawModeType : uint
{
	[Description("Undef")]
	Undef = 0x0u,
	[Description("Normal")]
	Normal = 0x1u,
	[Description("Overlay")]
	Overlay = 0x2u,
	[Description("Alphablend")]
	Alphablend = 0x3u,
	[Description("Colorize")]
	Colorize = 0x4u,
	[Description("Multiply")]
	Multiply = 0x5u,
	[Description("Grayscale")]
	Grayscale = 0x6u,
	[Description("Screen")]
	Screen = 0x7u,
	/// <summary>
	/// None is 8, not 0; default(DrawModeType) is Undef, so a zeroed value never reads as None.
	/// </summary>
	[Description("None")]
	None = 0x8u,
}
