namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203061u)]
public enum TreasureType : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[System.ComponentModel.Description("Undef")]
	Undef = 0u,

	/// <summary>
	/// Random
	/// </summary>
	[System.ComponentModel.Description("Random")]
	Random = 1u,

	/// <summary>
	/// Named
	/// </summary>
	[System.ComponentModel.Description("Named")]
	Named = 2u,

	/// <summary>
	/// Raid
	/// </summary>
	[System.ComponentModel.Description("Raid")]
	Raid = 3u,

	/// <summary>
	/// Vendor
	/// </summary>
	[System.ComponentModel.Description("Vendor")]
	Vendor = 4u
}
