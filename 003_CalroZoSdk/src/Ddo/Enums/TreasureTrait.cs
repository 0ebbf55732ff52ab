namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202899u)]
public enum TreasureTrait : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[System.ComponentModel.Description("Undef")]
	Undef = 0u,

	/// <summary>
	/// ArcaneSpellFailure
	/// </summary>
	[System.ComponentModel.Description("ArcaneSpellFailure")]
	ArcaneSpellFailure = 1u,

	/// <summary>
	/// Melee
	/// </summary>
	[System.ComponentModel.Description("Melee")]
	Melee = 2u,

	/// <summary>
	/// Bludgeon
	/// </summary>
	[System.ComponentModel.Description("Bludgeon")]
	Bludgeon = 3u,

	/// <summary>
	/// Pierce
	/// </summary>
	[System.ComponentModel.Description("Pierce")]
	Pierce = 4u,

	/// <summary>
	/// Ranged
	/// </summary>
	[System.ComponentModel.Description("Ranged")]
	Ranged = 5u,

	/// <summary>
	/// Slash
	/// </summary>
	[System.ComponentModel.Description("Slash")]
	Slash = 6u,

	/// <summary>
	/// Finesse
	/// </summary>
	[System.ComponentModel.Description("Finesse")]
	Finesse = 7u,

	/// <summary>
	/// Docent
	/// </summary>
	[System.ComponentModel.Description("Docent")]
	Docent = 8u,

	/// <summary>
	/// MetalArmor
	/// </summary>
	[System.ComponentModel.Description("MetalArmor")]
	MetalArmor = 9u,

	/// <summary>
	/// Plus10
	/// </summary>
	[System.ComponentModel.Description("Plus10")]
	Plus10 = 10u,

	/// <summary>
	/// Craftable
	/// </summary>
	[System.ComponentModel.Description("Craftable")]
	Craftable = 11u,

	/// <summary>
	/// Collar
	/// </summary>
	[System.ComponentModel.Description("Collar")]
	Collar = 12u,

	/// <summary>
	/// Good
	/// </summary>
	[System.ComponentModel.Description("Good")]
	Good = 13u,

	/// <summary>
	/// Electric
	/// </summary>
	[System.ComponentModel.Description("Electric")]
	Electric = 14u,

	/// <summary>
	/// Light
	/// </summary>
	[System.ComponentModel.Description("Light")]
	Light = 15u,

	/// <summary>
	/// Fire
	/// </summary>
	[System.ComponentModel.Description("Fire")]
	Fire = 16u,

	/// <summary>
	/// Sonic
	/// </summary>
	[System.ComponentModel.Description("Sonic")]
	Sonic = 17u,

	/// <summary>
	/// Cold
	/// </summary>
	[System.ComponentModel.Description("Cold")]
	Cold = 18u,

	/// <summary>
	/// Chaos
	/// </summary>
	[System.ComponentModel.Description("Chaos")]
	Chaos = 19u,

	/// <summary>
	/// Force
	/// </summary>
	[System.ComponentModel.Description("Force")]
	Force = 20u,

	/// <summary>
	/// Law
	/// </summary>
	[System.ComponentModel.Description("Law")]
	Law = 21u,

	/// <summary>
	/// Acid
	/// </summary>
	[System.ComponentModel.Description("Acid")]
	Acid = 22u,

	/// <summary>
	/// Poison
	/// </summary>
	[System.ComponentModel.Description("Poison")]
	Poison = 23u,

	/// <summary>
	/// CannithChallenge
	/// </summary>
	[System.ComponentModel.Description("CannithChallenge")]
	CannithChallenge = 24u,

	/// <summary>
	/// CannithCraftable
	/// </summary>
	[System.ComponentModel.Description("CannithCraftable")]
	CannithCraftable = 25u
}
