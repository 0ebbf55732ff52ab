/*
 * Lists collectable rarities as uint codes 0 to 6, with Invalid at 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202953)]
public enum CollectableRarity : uint
{
    [Description("Invalid")]
    Invalid = 0,
    /// <summary>
    /// Code order does not track the names' rarity: Rare 1, Uncommon 2, Common 3, then the three
    /// Rare variants at 4 to 6.
    /// </summary>
    [Description("Rare")]
    Rare = 1,
    [Description("Uncommon")]
    Uncommon = 2,
    [Description("Common")]
    Common = 3,
    [Description("RareSilver")]
    RareSilver = 4,
    [Description("RareBronze")]
    RareBronze = 5,
    [Description("RareGold")]
    RareGold = 6
}
