namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202617u)]
public enum Terrain : uint
{
	/// <summary>
	/// Rock
	/// </summary>
	[System.ComponentModel.Description("Rock")]
	Rock = 2u
}
