namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Describes the targeting types for spells
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202735u)]
public enum TargetType : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[System.ComponentModel.Description("Undef")]
	Undef = 0u,

	/// <summary>
	/// Friend
	/// </summary>
	[System.ComponentModel.Description("Friend")]
	Friend = 1u,

	/// <summary>
	/// Self
	/// </summary>
	[System.ComponentModel.Description("Self")]
	Self = 2u,

	/// <summary>
	/// Foe
	/// </summary>
	[System.ComponentModel.Description("Foe")]
	Foe = 3u,

	/// <summary>
	/// None
	/// </summary>
	[System.ComponentModel.Description("None")]
	None = 4u,

	/// <summary>
	/// Undead
	/// </summary>
	[System.ComponentModel.Description("Undead")]
	Undead = 17u,

	/// <summary>
	/// Positional
	/// </summary>
	[System.ComponentModel.Description("Positional")]
	Positional = 18u,

	/// <summary>
	/// Directional
	/// </summary>
	[System.ComponentModel.Description("Directional")]
	Directional = 19u,

	/// <summary>
	/// Usable
	/// </summary>
	[System.ComponentModel.Description("Usable")]
	Usable = 20u,

	/// <summary>
	/// Breakable
	/// </summary>
	[System.ComponentModel.Description("Breakable")]
	Breakable = 21u,

	/// <summary>
	/// UndeadFriend
	/// </summary>
	[System.ComponentModel.Description("UndeadFriend")]
	UndeadFriend = 22u,

	/// <summary>
	/// UndeadFoe
	/// </summary>
	[System.ComponentModel.Description("UndeadFoe")]
	UndeadFoe = 23u
}
