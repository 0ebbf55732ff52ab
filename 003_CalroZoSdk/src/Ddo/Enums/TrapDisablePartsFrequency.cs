namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// These are sorted alphabetically so the UI displays these in a logical order.  DO NOT do set Frequency so these look odd. Thanks.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203176u)]
public enum TrapDisablePartsFrequency : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// 6_Always
	/// </summary>
	[System.ComponentModel.Description("6_Always")]
	_6_Always = 8u,

	/// <summary>
	/// 2_Low
	/// </summary>
	[System.ComponentModel.Description("2_Low")]
	_2_Low = 9u,

	/// <summary>
	/// 4_High
	/// </summary>
	[System.ComponentModel.Description("4_High")]
	_4_High = 10u,

	/// <summary>
	/// 3_Normal
	/// </summary>
	[System.ComponentModel.Description("3_Normal")]
	_3_Normal = 11u,

	/// <summary>
	/// 5_VeryHigh
	/// </summary>
	[System.ComponentModel.Description("5_VeryHigh")]
	_5_VeryHigh = 12u,

	/// <summary>
	/// 0_NoDrop
	/// </summary>
	[System.ComponentModel.Description("0_NoDrop")]
	_0_NoDrop = 13u,

	/// <summary>
	/// 1_VeryLow
	/// </summary>
	[System.ComponentModel.Description("1_VeryLow")]
	_1_VeryLow = 14u
}
