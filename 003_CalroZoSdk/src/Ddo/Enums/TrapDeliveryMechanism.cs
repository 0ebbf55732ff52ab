namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Describes how the trap attacks characters
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202828u)]
public enum TrapDeliveryMechanism : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// Spurt
	/// </summary>
	[System.ComponentModel.Description("Spurt")]
	Spurt = 7u,

	/// <summary>
	/// Area of Effect
	/// </summary>
	[System.ComponentModel.Description("AOE")]
	AOE = 8u,

	/// <summary>
	/// Spell
	/// </summary>
	[System.ComponentModel.Description("Spell")]
	Spell = 10u,

	/// <summary>
	/// Missile_Dart
	/// </summary>
	[System.ComponentModel.Description("Missile_Dart")]
	Missile_Dart = 11u,

	/// <summary>
	/// Missile_Vial
	/// </summary>
	[System.ComponentModel.Description("Missile_Vial")]
	Missile_Vial = 12u,

	/// <summary>
	/// Custom
	/// </summary>
	[System.ComponentModel.Description("Custom")]
	Custom = 13u,

	/// <summary>
	/// AOE_Large
	/// </summary>
	[System.ComponentModel.Description("AOE_Large")]
	AOE_Large = 14u,

	/// <summary>
	/// AOE_Huge
	/// </summary>
	[System.ComponentModel.Description("AOE_Huge")]
	AOE_Huge = 15u,

	/// <summary>
	/// AOE_Medium
	/// </summary>
	[System.ComponentModel.Description("AOE_Medium")]
	AOE_Medium = 16u,

	/// <summary>
	/// Spell_Medium
	/// </summary>
	[System.ComponentModel.Description("Spell_Medium")]
	Spell_Medium = 17u,

	/// <summary>
	/// Spell_Huge
	/// </summary>
	[System.ComponentModel.Description("Spell_Huge")]
	Spell_Huge = 18u,

	/// <summary>
	/// Spell_Large
	/// </summary>
	[System.ComponentModel.Description("Spell_Large")]
	Spell_Large = 19u,

	/// <summary>
	/// AOE_Custom
	/// </summary>
	[System.ComponentModel.Description("AOE_Custom")]
	AOE_Custom = 20u,

	/// <summary>
	/// Missile_Slow_Deadly_Orb
	/// </summary>
	[System.ComponentModel.Description("Missile_Slow_Deadly_Orb")]
	Missile_Slow_Deadly_Orb = 21u
}
