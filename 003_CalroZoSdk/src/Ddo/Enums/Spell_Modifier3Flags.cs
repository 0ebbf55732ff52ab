/*
 * Lists a third set of spell modifier codes as uint values, each with a Description repeating its
 * name; as in the second set, the codes are ordinals, not bits.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x23000313)]
    public enum Spell_Modifier3Flags : uint
    {
        [Description("Undef")]
        Undef = 0x00000000,
        /// <summary>
        /// Codes begin at 2, leaving 1 unnamed; from here they run without a gap up to Guardian at
        /// 0x17 (23).
        /// </summary>
        [Description("SavantEarth3")]
        SavantEarth3 = 0x00000002,
        [Description("SavantAir3")]
        SavantAir3 = 0x00000003,
        [Description("RepairDamage")]
        RepairDamage = 0x00000004,
        [Description("Shadowblade")]
        Shadowblade = 0x00000005,
        [Description("Runearm")]
        Runearm = 0x00000006,
        [Description("KiSpell")]
        KiSpell = 0x00000007,
        [Description("SpecialComponent")]
        SpecialComponent = 0x00000008,
        [Description("Thorn")]
        Thorn = 0x00000009,
        [Description("Projectile")]
        Projectile = 0x0000000A,
        /// <summary>
        /// AOE here is 0x0B, while Spell_CastType.AOE is 9; the same name in two of these enums
        /// does not mean the same number, so converting by casting through uint changes the name.
        /// </summary>
        [Description("AOE")]
        AOE = 0x0000000B,
        [Description("DOT")]
        DOT = 0x0000000C,
        [Description("SingleTarget")]
        SingleTarget = 0x0000000D,
        [Description("DirectDamage")]
        DirectDamage = 0x0000000E,
        [Description("MultiMissile")]
        MultiMissile = 0x0000000F,
        [Description("LargeCone")]
        LargeCone = 0x00000010,
        [Description("ShortCone")]
        ShortCone = 0x00000011,
        [Description("PBAOE")]
        PBAOE = 0x00000012,
        [Description("Touch")]
        Touch = 0x00000013,
        [Description("Bolt")]
        Bolt = 0x00000014,
        [Description("CircleBarrier")]
        CircleBarrier = 0x00000015,
        [Description("Cantrip")]
        Cantrip = 0x00000016,
        [Description("Guardian")]
        Guardian = 0x00000017,
    }
}
