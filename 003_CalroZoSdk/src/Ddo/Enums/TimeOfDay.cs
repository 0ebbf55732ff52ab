namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Time Of Day
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203040u)]
public enum TimeOfDay : uint
{
	/// <summary>
	/// Night
	/// </summary>
	[System.ComponentModel.Description("Night")]
	Night = 1u,

	/// <summary>
	/// Automatic
	/// </summary>
	[System.ComponentModel.Description("Automatic")]
	Automatic = 2u,

	/// <summary>
	/// Never
	/// </summary>
	[System.ComponentModel.Description("Never")]
	Never = 3u,

	/// <summary>
	/// Dusk
	/// </summary>
	[System.ComponentModel.Description("Dusk")]
	Dusk = 4u,

	/// <summary>
	/// Always
	/// </summary>
	[System.ComponentModel.Description("Always")]
	Always = 5u,

	/// <summary>
	/// Day
	/// </summary>
	[System.ComponentModel.Description("Day")]
	Day = 6u,

	/// <summary>
	/// Dawn
	/// </summary>
	[System.ComponentModel.Description("Dawn")]
	Dawn = 7u
}
