/*
 * Uint entity kinds with Invalid at 0 and a Description matching each name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000085u)]
public enum InteractiveEntityType : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("Interactive")]
	Interactive = 1u,
	[Description("NPC")]
	NPC = 2u,
	/// <summary>
	/// Value 3 is skipped, so (InteractiveEntityType)3 has no name and Enum.IsDefined returns false
	/// for it.
	/// </summary>
	[Description("Player")]
	Player = 4u,
	[Description("Missile_Monster")]
	Missile_Monster = 5u,
	[Description("Missile_Player")]
	Missile_Player = 6u
}
