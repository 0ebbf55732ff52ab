/*
 * Names auto-group choices as uint values 0 to 2, with Undef at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203259u)]
public enum Dungeon_CachedAutoGroupType : uint
{
	[Description("Undef")]
	Undef = 0x0u,
	[Description("JoinPublic")]
	JoinPublic = 0x1u,
	[Description("NewPublic")]
	NewPublic = 0x2u,
}
