namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Describes the type of tooltip we are going to print. Used only for information.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203129u)]
public enum TooltipType : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[System.ComponentModel.Description("Undef")]
	Undef = 0u,

	/// <summary>
	/// Item
	/// </summary>
	[System.ComponentModel.Description("Item")]
	Item = 1u,

	/// <summary>
	/// Shortcut
	/// </summary>
	[System.ComponentModel.Description("Shortcut")]
	Shortcut = 3u,

	/// <summary>
	/// CharacterSheet
	/// </summary>
	[System.ComponentModel.Description("CharacterSheet")]
	CharacterSheet = 4u
}
