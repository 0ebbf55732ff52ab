namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202796u)]
public enum ToggleTypes : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// Momentary
	/// </summary>
	[System.ComponentModel.Description("Momentary")]
	Momentary = 1u,

	/// <summary>
	/// Toggle
	/// </summary>
	[System.ComponentModel.Description("Toggle")]
	Toggle = 2u,

	/// <summary>
	/// Continuous
	/// </summary>
	[System.ComponentModel.Description("Continuous")]
	Continuous = 4u,

	/// <summary>
	/// Impulse
	/// </summary>
	[System.ComponentModel.Description("Impulse")]
	Impulse = 5u,

	/// <summary>
	/// AutoRepeat
	/// </summary>
	[System.ComponentModel.Description("AutoRepeat")]
	AutoRepeat = 6u,

	/// <summary>
	/// Analog
	/// </summary>
	[System.ComponentModel.Description("Analog")]
	Analog = 7u
}
