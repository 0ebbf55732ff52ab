namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202960u)]
public enum TerrainTextureProjectionAxis : uint
{
	/// <summary>
	/// XZAxis
	/// </summary>
	[System.ComponentModel.Description("XZAxis")]
	XZAxis = 1u,

	/// <summary>
	/// YZAxis
	/// </summary>
	[System.ComponentModel.Description("YZAxis")]
	YZAxis = 2u,

	/// <summary>
	/// XYAxis
	/// </summary>
	[System.ComponentModel.Description("XYAxis")]
	XYAxis = 3u
}
