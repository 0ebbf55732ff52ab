using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Exploration actions/points categories.
/// </summary>
[EnumSource(0x230001D1)]
public enum ExploreCategory : uint
{
    /// <summary>
    /// Invalid.
    /// </summary>
    [Description("Invalid")]
    Invalid = 0,

    /// <summary>
    /// Dungeon entrance.
    /// </summary>
    [Description("DungeonEntrance")]
    DungeonEntrance = 1,

    /// <summary>
    /// Lore.
    /// </summary>
    [Description("Lore")]
    Lore = 2,
}
