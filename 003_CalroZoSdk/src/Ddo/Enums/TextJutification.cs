namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202821u)]
public enum TextJutification : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[System.ComponentModel.Description("Undef")]
	Undef = 0u,

	/// <summary>
	/// Right
	/// </summary>
	[System.ComponentModel.Description("Right")]
	Right = 1u,

	/// <summary>
	/// Center
	/// </summary>
	[System.ComponentModel.Description("Center")]
	Center = 2u,

	/// <summary>
	/// Left
	/// </summary>
	[System.ComponentModel.Description("Left")]
	Left = 3u,

	/// <summary>
	/// Top
	/// </summary>
	[System.ComponentModel.Description("Top")]
	Top = 4u,

	/// <summary>
	/// Bottom
	/// </summary>
	[System.ComponentModel.Description("Bottom")]
	Bottom = 5u
}
