/*
 * Gives spell cast types uint codes from 0 to 0x1B with gaps, each with a Description matching its
 * name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x23000124)]
    public enum Spell_CastType : uint
    {
        [Description("Undef")]
        Undef = 0x00000000,
        /// <summary>
        /// Aggro, Buff, Mind and Shout look like single bits, but the later codes are plain
        /// numbers: Aggro | Shout is 9, which is AOE.
        /// </summary>
        [Description("Aggro")]
        Aggro = 0x00000001,
        [Description("Buff")]
        Buff = 0x00000002,
        [Description("Mind")]
        Mind = 0x00000004,
        [Description("Shout")]
        Shout = 0x00000008,
        [Description("AOE")]
        AOE = 0x00000009,
        [Description("Summon")]
        Summon = 0x0000000A,
        [Description("Ray")]
        Ray = 0x0000000B,
        /// <summary>
        /// Codes 3, 5 to 7, 0x0C, 0x0D, 0x11 and 0x13 have no member; when such a number is cast to
        /// this enum, ToString returns its digits, for example "12".
        /// </summary>
        [Description("Wand")]
        Wand = 0x0000000E,
        [Description("BigRay")]
        BigRay = 0x0000000F,
        [Description("Monk")]
        Monk = 0x00000010,
        [Description("Mechanic")]
        Mechanic = 0x00000012,
        [Description("Throw")]
        Throw = 0x00000014,
        [Description("PotionSmashSelf")]
        PotionSmashSelf = 0x00000015,
        [Description("ConeScatter")]
        ConeScatter = 0x00000016,
        [Description("PotionThrow")]
        PotionThrow = 0x00000017,
        [Description("PotionDrink")]
        PotionDrink = 0x00000018,
        [Description("PotionSmash")]
        PotionSmash = 0x00000019,
        [Description("Breath")]
        Breath = 0x0000001A,
        [Description("Cantrip")]
        Cantrip = 0x0000001B,
    }
}
