namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202686u)]
public enum SurfaceSoundType : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// Sand
	/// </summary>
	[System.ComponentModel.Description("Sand")]
	Sand = 1u,

	/// <summary>
	/// Dirt
	/// </summary>
	[System.ComponentModel.Description("Dirt")]
	Dirt = 2u,

	/// <summary>
	/// Grass
	/// </summary>
	[System.ComponentModel.Description("Grass")]
	Grass = 3u,

	/// <summary>
	/// Stone
	/// </summary>
	[System.ComponentModel.Description("Stone")]
	Stone = 4u,

	/// <summary>
	/// Snow
	/// </summary>
	[System.ComponentModel.Description("Snow")]
	Snow = 5u,

	/// <summary>
	/// Wood
	/// </summary>
	[System.ComponentModel.Description("Wood")]
	Wood = 7u,

	/// <summary>
	/// Metal_Hollow
	/// </summary>
	[System.ComponentModel.Description("Metal_Hollow")]
	Metal_Hollow = 8u,

	/// <summary>
	/// Wood_Hollow
	/// </summary>
	[System.ComponentModel.Description("Wood_Hollow")]
	Wood_Hollow = 9u,

	/// <summary>
	/// Metal
	/// </summary>
	[System.ComponentModel.Description("Metal")]
	Metal = 10u,

	/// <summary>
	/// Rug
	/// </summary>
	[System.ComponentModel.Description("Rug")]
	Rug = 11u,

	/// <summary>
	/// Wet
	/// </summary>
	[System.ComponentModel.Description("Wet")]
	Wet = 12u,

	/// <summary>
	/// mud
	/// </summary>
	[System.ComponentModel.Description("mud")]
	mud = 13u,

	/// <summary>
	/// Flesh
	/// </summary>
	[System.ComponentModel.Description("Flesh")]
	Flesh = 14u,

	/// <summary>
	/// Bone
	/// </summary>
	[System.ComponentModel.Description("Bone")]
	Bone = 25u,

	/// <summary>
	/// Stone_Solid
	/// </summary>
	[System.ComponentModel.Description("Stone_Solid")]
	Stone_Solid = 27u,

	/// <summary>
	/// Leaves
	/// </summary>
	[System.ComponentModel.Description("Leaves")]
	Leaves = 28u,

	/// <summary>
	/// Coin
	/// </summary>
	[System.ComponentModel.Description("Coin")]
	Coin = 29u,

	/// <summary>
	/// Roof_Tiles
	/// </summary>
	[System.ComponentModel.Description("Roof_Tiles")]
	Roof_Tiles = 30u,

	/// <summary>
	/// Bamboo
	/// </summary>
	[System.ComponentModel.Description("Bamboo")]
	Bamboo = 31u,

	/// <summary>
	/// Ice
	/// </summary>
	[System.ComponentModel.Description("Ice")]
	Ice = 32u,

	/// <summary>
	/// Wheat
	/// </summary>
	[System.ComponentModel.Description("Wheat")]
	Wheat = 33u,

	/// <summary>
	/// Crystal_Crust
	/// </summary>
	[System.ComponentModel.Description("Crystal_Crust")]
	Crystal_Crust = 34u,

	/// <summary>
	/// Gravel
	/// </summary>
	[System.ComponentModel.Description("Gravel")]
	Gravel = 35u
}
