/*
 * Lists uint color codes 0 through 16 with no gaps, each with a Description equal to its name;
 * Invalid is 0, so default(Int_Sig_Color) has a name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000092u)]
public enum Int_Sig_Color : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("red")]
	red = 1u,
	[Description("blue")]
	blue = 2u,
	[Description("green")]
	green = 3u,
	[Description("yellow")]
	yellow = 4u,
	[Description("white")]
	white = 5u,
	[Description("black")]
	black = 6u,
	/// <summary>
	/// The dull forms of red to black take 7 to 12, but purple and orange come next at 13 and 14,
	/// with their dull forms reversed at 16 and 15.
	/// </summary>
	[Description("red_dull")]
	red_dull = 7u,
	[Description("blue_dull")]
	blue_dull = 8u,
	[Description("green_dull")]
	green_dull = 9u,
	[Description("yellow_dull")]
	yellow_dull = 10u,
	[Description("white_dull")]
	white_dull = 11u,
	[Description("black_dull")]
	black_dull = 12u,
	[Description("purple")]
	purple = 13u,
	[Description("orange")]
	orange = 14u,
	[Description("orange_dull")]
	orange_dull = 15u,
	[Description("purple_dull")]
	purple_dull = 16u
}
