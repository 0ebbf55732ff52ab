namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The number and placement of active dragons
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202704u)]
public enum Trap_SpinningDragon_Behavior : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// One
	/// </summary>
	[System.ComponentModel.Description("One")]
	One = 1u,

	/// <summary>
	/// TwoOpposite
	/// </summary>
	[System.ComponentModel.Description("TwoOpposite")]
	TwoOpposite = 2u,

	/// <summary>
	/// TwoCorner
	/// </summary>
	[System.ComponentModel.Description("TwoCorner")]
	TwoCorner = 3u,

	/// <summary>
	/// Three
	/// </summary>
	[System.ComponentModel.Description("Three")]
	Three = 4u,

	/// <summary>
	/// Four
	/// </summary>
	[System.ComponentModel.Description("Four")]
	Four = 5u,

	/// <summary>
	/// None
	/// </summary>
	[System.ComponentModel.Description("None")]
	None = 6u
}
