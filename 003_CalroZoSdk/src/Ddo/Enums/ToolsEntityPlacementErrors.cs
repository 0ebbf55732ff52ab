namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203069u)]
public enum ToolsEntityPlacementErrors : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[System.ComponentModel.Description("Undef")]
	Undef = 0u,

	/// <summary>
	/// SuppressOverlapCellmesh
	/// </summary>
	[System.ComponentModel.Description("SuppressOverlapCellmesh")]
	SuppressOverlapCellmesh = 1u,

	/// <summary>
	/// SuppressOutsideOfCellmesh
	/// </summary>
	[System.ComponentModel.Description("SuppressOutsideOfCellmesh")]
	SuppressOutsideOfCellmesh = 2u
}
