/*
 * Lists container slots as uint codes 1 to 32 with no gaps, each with a Description equal to its
 * name. 0, the default value of the type, has no member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203023)]
public enum ContainerSlot : uint
{
    /// <summary>
    /// Cosmetic slots are spread out: Cosmetic_Weapon1 at 1, Cosmetic_Weapon2 at 20, and
    /// Cosmetic_Armor, Cosmetic_Helmet and Cosmetic_Cloak at 22, 23 and 25. No single range test
    /// finds them all, so match on the Cosmetic_ name prefix or list them.
    /// </summary>
    [Description("Cosmetic_Weapon1")]
    Cosmetic_Weapon1 = 1,
    [Description("Head")]
    Head = 2,
    [Description("Eyes")]
    Eyes = 3,
    [Description("Armor")]
    Armor = 4,
    [Description("Cloak")]
    Cloak = 5,
    /// <summary>
    /// Finger1 6 and Finger2 7 are adjacent, as are Weapon1 14 and Weapon2 15, so the second of
    /// each pair is the first plus one.
    /// </summary>
    [Description("Finger1")]
    Finger1 = 6,
    [Description("Finger2")]
    Finger2 = 7,
    [Description("Wrists")]
    Wrists = 8,
    [Description("Trinket")]
    Trinket = 9,
    [Description("Neck")]
    Neck = 10,
    [Description("Hands")]
    Hands = 11,
    [Description("Waist")]
    Waist = 12,
    [Description("Feet")]
    Feet = 13,
    [Description("Weapon1")]
    Weapon1 = 14,
    [Description("Weapon2")]
    Weapon2 = 15,
    [Description("Ammo")]
    Ammo = 16,
    [Description("Quiver")]
    Quiver = 17,
    [Description("Runearm")]
    Runearm = 18,
    [Description("PetUpgrade")]
    PetUpgrade = 19,
    [Description("Cosmetic_Weapon2")]
    Cosmetic_Weapon2 = 20,
    [Description("ShopAstralShards")]
    ShopAstralShards = 21,
    [Description("Cosmetic_Armor")]
    Cosmetic_Armor = 22,
    [Description("Cosmetic_Helmet")]
    Cosmetic_Helmet = 23,
    [Description("PetEquipment")]
    PetEquipment = 24,
    [Description("Cosmetic_Cloak")]
    Cosmetic_Cloak = 25,
    [Description("Reward")]
    Reward = 26,
    [Description("Container")]
    Container = 27,
    [Description("Shop")]
    Shop = 28,
    [Description("Overflow")]
    Overflow = 29,
    [Description("Bank")]
    Bank = 30,
    [Description("Equipment")]
    Equipment = 31,
    [Description("Backpack")]
    Backpack = 32
}
