/*
 * Declares four element object modes as codes 0 to 3, with None as zero and therefore the default
 * value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202932)]
public enum UI_ElementObjectMode : uint
{
	[Description("None")]
	None = 0U,
	[Description("Stretch")]
	Stretch = 1U,
	[Description("Tile")]
	Tile = 2U,
	[Description("CanvasResize")]
	CanvasResize = 3U
}
