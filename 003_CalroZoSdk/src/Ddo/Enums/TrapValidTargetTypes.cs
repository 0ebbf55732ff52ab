namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202969u)]
public enum TrapValidTargetTypes : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[System.ComponentModel.Description("Undef")]
	Undef = 0u,

	/// <summary>
	/// Monster
	/// </summary>
	[System.ComponentModel.Description("Monster")]
	Monster = 1u,

	/// <summary>
	/// Interactive
	/// </summary>
	[System.ComponentModel.Description("Interactive")]
	Interactive = 2u,

	/// <summary>
	/// NPC
	/// </summary>
	[System.ComponentModel.Description("NPC")]
	NPC = 3u,

	/// <summary>
	/// Player
	/// </summary>
	[System.ComponentModel.Description("Player")]
	Player = 4u
}
