namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203034u)]
public enum TrapSpikePattern : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// T
	/// </summary>
	[System.ComponentModel.Description("T")]
	T = 1u,

	/// <summary>
	/// Box
	/// </summary>
	[System.ComponentModel.Description("Box")]
	Box = 2u,

	/// <summary>
	/// L_Reverse
	/// </summary>
	[System.ComponentModel.Description("L_Reverse")]
	L_Reverse = 3u,

	/// <summary>
	/// Z
	/// </summary>
	[System.ComponentModel.Description("Z")]
	Z = 4u,

	/// <summary>
	/// Stick
	/// </summary>
	[System.ComponentModel.Description("Stick")]
	Stick = 5u,

	/// <summary>
	/// Z_Reverse
	/// </summary>
	[System.ComponentModel.Description("Z_Reverse")]
	Z_Reverse = 6u,

	/// <summary>
	/// Single
	/// </summary>
	[System.ComponentModel.Description("Single")]
	Single = 7u,

	/// <summary>
	/// L
	/// </summary>
	[System.ComponentModel.Description("L")]
	L = 8u
}
