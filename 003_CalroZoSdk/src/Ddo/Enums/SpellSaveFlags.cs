/*
 * Assigns save categories consecutive uint codes 0 through 16 (0x10), each with a Description
 * matching the member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x23000112)]
    public enum SpellSaveFlags : uint
    {
        /// <summary>
        /// Despite the Flags suffix, the values are ordinals rather than bits and the enum has no
        /// [Flags] attribute: Magic | Enchantment gives 3, which is Fear, so treat each value as
        /// one category.
        /// </summary>
        [Description("Undef")]
        Undef = 0x00000000,
        [Description("Magic")]
        Magic = 0x00000001,
        [Description("Enchantment")]
        Enchantment = 0x00000002,
        [Description("Fear")]
        Fear = 0x00000003,
        [Description("Poison")]
        Poison = 0x00000004,
        [Description("Trap")]
        Trap = 0x00000005,
        [Description("Disease")]
        Disease = 0x00000006,
        [Description("Illusion")]
        Illusion = 0x00000007,
        [Description("Sleep")]
        Sleep = 0x00000008,
        [Description("Paralysis")]
        Paralysis = 0x00000009,
        [Description("EnergyDrain")]
        EnergyDrain = 0x0000000A,
        [Description("Exhaustion")]
        Exhaustion = 0x0000000B,
        [Description("Nausea")]
        Nausea = 0x0000000C,
        [Description("Evocation")]
        Evocation = 0x0000000D,
        [Description("Stun")]
        Stun = 0x0000000E,
        [Description("Curse")]
        Curse = 0x0000000F,
        /// <summary>
        /// Recurring (0x10) is the largest value; 17 and above have no name.
        /// </summary>
        [Description("Recurring")]
        Recurring = 0x00000010,
    }
}
