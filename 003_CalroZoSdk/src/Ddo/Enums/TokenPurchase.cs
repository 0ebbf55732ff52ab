namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203078u)]
public enum TokenPurchase : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// RandomLootRange_1
	/// </summary>
	[System.ComponentModel.Description("RandomLootRange_1")]
	RandomLootRange_1 = 1u,

	/// <summary>
	/// RandomLootRange_2
	/// </summary>
	[System.ComponentModel.Description("RandomLootRange_2")]
	RandomLootRange_2 = 2u,

	/// <summary>
	/// RandomLootRange_3
	/// </summary>
	[System.ComponentModel.Description("RandomLootRange_3")]
	RandomLootRange_3 = 3u,

	/// <summary>
	/// RandomLootRange_4
	/// </summary>
	[System.ComponentModel.Description("RandomLootRange_4")]
	RandomLootRange_4 = 4u,

	/// <summary>
	/// RandomLootRange_5
	/// </summary>
	[System.ComponentModel.Description("RandomLootRange_5")]
	RandomLootRange_5 = 5u
}
