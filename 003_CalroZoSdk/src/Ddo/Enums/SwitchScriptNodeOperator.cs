namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202967u)]
public enum SwitchScriptNodeOperator : uint
{
	/// <summary>
	/// Equal
	/// </summary>
	[System.ComponentModel.Description("Equal")]
	Equal = 2u,

	/// <summary>
	/// AllBitsSet
	/// </summary>
	[System.ComponentModel.Description("AllBitsSet")]
	AllBitsSet = 4u,

	/// <summary>
	/// AnyBitSet
	/// </summary>
	[System.ComponentModel.Description("AnyBitSet")]
	AnyBitSet = 5u
}
