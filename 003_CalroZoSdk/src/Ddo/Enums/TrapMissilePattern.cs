namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202968u)]
public enum TrapMissilePattern : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[System.ComponentModel.Description("Invalid")]
	Invalid = 0u,

	/// <summary>
	/// Single
	/// </summary>
	[System.ComponentModel.Description("Single")]
	Single = 3u,

	/// <summary>
	/// Spread_Horizontal_180_Immediate
	/// </summary>
	[System.ComponentModel.Description("Spread_Horizontal_180_Immediate")]
	Spread_Horizontal_180_Immediate = 4u,

	/// <summary>
	/// Spread_Horizontal_180_Delayed
	/// </summary>
	[System.ComponentModel.Description("Spread_Horizontal_180_Delayed")]
	Spread_Horizontal_180_Delayed = 5u,

	/// <summary>
	/// Spread_Horizontal_360_Delayed
	/// </summary>
	[System.ComponentModel.Description("Spread_Horizontal_360_Delayed")]
	Spread_Horizontal_360_Delayed = 6u,

	/// <summary>
	/// Triple_Delayed
	/// </summary>
	[System.ComponentModel.Description("Triple_Delayed")]
	Triple_Delayed = 7u,

	/// <summary>
	/// Double_Delayed
	/// </summary>
	[System.ComponentModel.Description("Double_Delayed")]
	Double_Delayed = 8u,

	/// <summary>
	/// Porcupine_Delayed
	/// </summary>
	[System.ComponentModel.Description("Porcupine_Delayed")]
	Porcupine_Delayed = 10u,

	/// <summary>
	/// Spread_Horizontal_360_Immediate
	/// </summary>
	[System.ComponentModel.Description("Spread_Horizontal_360_Immediate")]
	Spread_Horizontal_360_Immediate = 13u,

	/// <summary>
	/// Spread_Vertical_30_Immediate
	/// </summary>
	[System.ComponentModel.Description("Spread_Vertical_30_Immediate")]
	Spread_Vertical_30_Immediate = 16u,

	/// <summary>
	/// Spread_Vertical_30_Delayed
	/// </summary>
	[System.ComponentModel.Description("Spread_Vertical_30_Delayed")]
	Spread_Vertical_30_Delayed = 17u,

	/// <summary>
	/// Double_Delayed_Vertical_Up
	/// </summary>
	[System.ComponentModel.Description("Double_Delayed_Vertical_Up")]
	Double_Delayed_Vertical_Up = 21u,

	/// <summary>
	/// Single_Vertical_Down
	/// </summary>
	[System.ComponentModel.Description("Single_Vertical_Down")]
	Single_Vertical_Down = 22u,

	/// <summary>
	/// Triple_Delayed_Vertical_Down
	/// </summary>
	[System.ComponentModel.Description("Triple_Delayed_Vertical_Down")]
	Triple_Delayed_Vertical_Down = 23u,

	/// <summary>
	/// Double_Delayed_Vertical_Down
	/// </summary>
	[System.ComponentModel.Description("Double_Delayed_Vertical_Down")]
	Double_Delayed_Vertical_Down = 24u,

	/// <summary>
	/// Triple_Delayed_Vertical_Up
	/// </summary>
	[System.ComponentModel.Description("Triple_Delayed_Vertical_Up")]
	Triple_Delayed_Vertical_Up = 25u,

	/// <summary>
	/// Single_Vertical_Up
	/// </summary>
	[System.ComponentModel.Description("Single_Vertical_Up")]
	Single_Vertical_Up = 26u
}
