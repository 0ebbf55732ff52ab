namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Type used for UICore_Element_ClampToObject::ClampGameViewEdge. Used to specify which edge of the object should be used.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202919u)]
public enum UICore_Element_ClampGameViewEdgeToObject : uint
{
	/// <summary>
	/// No part of the object is used in determining the on screen position
	/// </summary>
	[System.ComponentModel.Description("None")]
	None = 0u,

	/// <summary>
	/// The bottom of the object is used in determining the on screen position
	/// </summary>
	[System.ComponentModel.Description("Bottom")]
	Bottom = 1u,

	/// <summary>
	/// The top of the object is used in determining the on screen position
	/// </summary>
	[System.ComponentModel.Description("Top")]
	Top = 2u,

	/// <summary>
	/// The right of the object is used in determining the on screen position
	/// </summary>
	[System.ComponentModel.Description("Right")]
	Right = 3u,

	/// <summary>
	/// The left of the object is used in determining the on screen position
	/// </summary>
	[System.ComponentModel.Description("Left")]
	Left = 4u
}
