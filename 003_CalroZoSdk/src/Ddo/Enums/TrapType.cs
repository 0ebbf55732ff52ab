namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Describes the various things that the trap object can do to hurt the player
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202826u)]
public enum TrapType : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// Fire
	/// </summary>
	[System.ComponentModel.Description("Fire")]
	Fire = 1u,

	/// <summary>
	/// Cold
	/// </summary>
	[System.ComponentModel.Description("Cold")]
	Cold = 2u,

	/// <summary>
	/// Electric
	/// </summary>
	[System.ComponentModel.Description("Electric")]
	Electric = 3u,

	/// <summary>
	/// Force
	/// </summary>
	[System.ComponentModel.Description("Force")]
	Force = 4u,

	/// <summary>
	/// Acid
	/// </summary>
	[System.ComponentModel.Description("Acid")]
	Acid = 5u,

	/// <summary>
	/// Sonic
	/// </summary>
	[System.ComponentModel.Description("Sonic")]
	Sonic = 6u,

	/// <summary>
	/// Poison
	/// </summary>
	[System.ComponentModel.Description("Poison")]
	Poison = 7u,

	/// <summary>
	/// Pierce
	/// </summary>
	[System.ComponentModel.Description("Pierce")]
	Pierce = 8u,

	/// <summary>
	/// Slash
	/// </summary>
	[System.ComponentModel.Description("Slash")]
	Slash = 9u,

	/// <summary>
	/// Bludgeon
	/// </summary>
	[System.ComponentModel.Description("Bludgeon")]
	Bludgeon = 10u,

	/// <summary>
	/// NoiseEvent
	/// </summary>
	[System.ComponentModel.Description("NoiseEvent")]
	NoiseEvent = 11u,

	/// <summary>
	/// Holy
	/// </summary>
	[System.ComponentModel.Description("Holy")]
	Holy = 12u,

	/// <summary>
	/// Water
	/// </summary>
	[System.ComponentModel.Description("Water")]
	Water = 13u,

	/// <summary>
	/// Evil
	/// </summary>
	[System.ComponentModel.Description("Evil")]
	Evil = 14u,

	/// <summary>
	/// Custom
	/// </summary>
	[System.ComponentModel.Description("Custom")]
	Custom = 15u,

	/// <summary>
	/// AirImpulse
	/// </summary>
	[System.ComponentModel.Description("AirImpulse")]
	AirImpulse = 16u,

	/// <summary>
	/// Spell
	/// </summary>
	[System.ComponentModel.Description("Spell")]
	Spell = 17u,

	/// <summary>
	/// Spellpoints
	/// </summary>
	[System.ComponentModel.Description("Spellpoints")]
	Spellpoints = 18u,

	/// <summary>
	/// RandomDamage
	/// </summary>
	[System.ComponentModel.Description("RandomDamage")]
	RandomDamage = 19u,

	/// <summary>
	/// Paralysis
	/// </summary>
	[System.ComponentModel.Description("Paralysis")]
	Paralysis = 20u,

	/// <summary>
	/// Slow
	/// </summary>
	[System.ComponentModel.Description("Slow")]
	Slow = 21u,

	/// <summary>
	/// AnimatedObject
	/// </summary>
	[System.ComponentModel.Description("AnimatedObject")]
	AnimatedObject = 22u,

	/// <summary>
	/// Net
	/// </summary>
	[System.ComponentModel.Description("Net")]
	Net = 23u,

	/// <summary>
	/// Honey
	/// </summary>
	[System.ComponentModel.Description("Honey")]
	Honey = 24u
}
