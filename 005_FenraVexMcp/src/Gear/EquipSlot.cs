/*
 * Defines fourteen equipment slots, each pinned to an explicit integer from 0 through 13.
 */
namespace FenraVex.Mcp.Gear;

/// <summary>Equipment slot.</summary>
public enum EquipSlot
{
    Head = 0,
    Eyes = 1,
    Neck = 2,
    Trinket = 3,
    Armor = 4,
    Cloak = 5,
    Wrists = 6,
    Waist = 7,
    Ring1 = 8,
    Ring2 = 9,
    Hands = 10,
    Feet = 11,
    Weapon = 12,
    Offhand = 13,
}
