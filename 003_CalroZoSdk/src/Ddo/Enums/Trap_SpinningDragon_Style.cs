namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The visibile fire style
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202705u)]
public enum Trap_SpinningDragon_Style : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// Constant
	/// </summary>
	[System.ComponentModel.Description("Constant")]
	Constant = 1u,

	/// <summary>
	/// MediumPulse
	/// </summary>
	[System.ComponentModel.Description("MediumPulse")]
	MediumPulse = 2u
}
