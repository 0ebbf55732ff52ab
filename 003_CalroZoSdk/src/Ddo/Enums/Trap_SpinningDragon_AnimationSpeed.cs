namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The speed at which the dragons spin
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202703u)]
public enum Trap_SpinningDragon_AnimationSpeed : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// None
	/// </summary>
	[System.ComponentModel.Description("None")]
	None = 1u,

	/// <summary>
	/// Slow
	/// </summary>
	[System.ComponentModel.Description("Slow")]
	Slow = 2u,

	/// <summary>
	/// Medium
	/// </summary>
	[System.ComponentModel.Description("Medium")]
	Medium = 3u
}
