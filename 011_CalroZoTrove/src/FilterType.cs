/*
 * Lists the kinds of filter as an enum with explicit, fixed integer values, so each kind keeps the
 * same number.
 */
using System.Collections.Concurrent;
using System.Xml.Serialization;

namespace CalroZo.Trove
{
    public enum FilterType
    {
        /// <summary>
        /// Zero, so a FilterType field that was never set, or default(FilterType), reads as None.
        /// </summary>
        None = 0,
        ContainerSlot = 1,
        Weapon = 2,
        ArmorType = 3,
        WeaponProficiency = 4,
        MissingEffects = 5,
        AugmentSlot = 6,
        ShieldType = 7,
        MinorArtifact = 8,
        ItemType = 9,
        SentienceXP = 10,
        Named = 11,
        Raid = 12,
        Reaper = 13,
        Mythic12 = 14,
        Mythic34 = 15,
        Equipped = 16,
        Unequipped = 17
    }
}
