/*
 * Three uint sizes with codes 0x10000009 to 0x1000000B in Large, Small, Medium order; no member is
 * 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230001C9u)]
public enum KynMapType : uint
{
	[Description("Large")]
	Large = 0x10000009u,
	[Description("Small")]
	Small = 0x1000000Au,
	[Description("Medium")]
	Medium = 0x1000000Bu
}
