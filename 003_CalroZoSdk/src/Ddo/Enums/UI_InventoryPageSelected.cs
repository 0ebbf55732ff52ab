/*
 * Declares inventory page codes with Undef as zero; code 4 is unused, so Mounts sits at 5 and a
 * cast of 4 has no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203242)]
public enum UI_InventoryPageSelected : uint
{
	[Description("Undef")]
	Undef = 0U,
	[Description("Doll")]
	Doll = 1U,
	[Description("CosmeticPets")]
	CosmeticPets = 2U,
	[Description("List")]
	List = 3U,
	[Description("Mounts")]
	Mounts = 5U
}
