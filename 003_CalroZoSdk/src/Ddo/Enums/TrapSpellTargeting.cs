namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203043u)]
public enum TrapSpellTargeting : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// Link
	/// </summary>
	[System.ComponentModel.Description("Link")]
	Link = 1u,

	/// <summary>
	/// Random
	/// </summary>
	[System.ComponentModel.Description("Random")]
	Random = 2u,

	/// <summary>
	/// All
	/// </summary>
	[System.ComponentModel.Description("All")]
	All = 3u,

	/// <summary>
	/// Closest
	/// </summary>
	[System.ComponentModel.Description("Closest")]
	Closest = 4u
}
