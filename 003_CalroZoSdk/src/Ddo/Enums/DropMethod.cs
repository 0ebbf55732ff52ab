/*
 * Names drop methods by uint code. The values are 0, 1, 3, 4 and 5, so 2 has no member, and Undef
 * at 0 is the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203181u)]
public enum DropMethod : uint
{
	[Description("Undef")]
	Undef = 0x0u,
	[Description("DropForParty")]
	DropForParty = 0x1u,
	[Description("DropForKiller")]
	DropForKiller = 0x3u,
	[Description("DropForKillerAndRandomOtherPartyMember")]
	DropForKillerAndRandomOtherPartyMember = 0x4u,
	[Description("DropForRandomPartyMember")]
	DropForRandomPartyMember = 0x5u,
}
