/*
 * Lists the first set of spell modifier codes as uint values from 0 to 0x3E, each with a
 * Description equal to its name. The numbers are ordinals rather than bits and there is no [Flags]
 * attribute, so each value names one modifier. They run without a gap from Undef to SummonHumanoid
 * at 0x36; after that, 0x37 and 0x3D have no member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x23000237)]
    public enum Spell_ModifierFlags : uint
    {
        [Description("Undef")]
        Undef = 0x00000000,
        [Description("DragonmarkMagic")]
        DragonmarkMagic = 0x00000001,
        [Description("Divine")]
        Divine = 0x00000002,
        [Description("BreathWeapon")]
        BreathWeapon = 0x00000003,
        /// <summary>
        /// Illusion is 4 here but 7 in SpellSaveFlags; a value cast from one of these enums to the
        /// other through uint keeps the number, not the name, so this 4 would read as Poison there.
        /// </summary>
        [Description("Illusion")]
        Illusion = 0x00000004,
        [Description("SummonUndead")]
        SummonUndead = 0x00000005,
        [Description("Abjuration")]
        Abjuration = 0x00000006,
        [Description("Evocation")]
        Evocation = 0x00000007,
        /// <summary>
        /// SavantAirEarth (8), SavantWater (0x10), SavantFire (0x18), SavantEarth (0x24), SavantAll
        /// (0x29), SavantFireWater (0x2D) and SavantAir (0x32) are distinct numbers, not unions of
        /// each other's bits.
        /// </summary>
        [Description("SavantAirEarth")]
        SavantAirEarth = 0x00000008,
        [Description("Arcane")]
        Arcane = 0x00000009,
        [Description("Negative")]
        Negative = 0x0000000A,
        [Description("AnimalForm")]
        AnimalForm = 0x0000000B,
        [Description("Smiting")]
        Smiting = 0x0000000C,
        [Description("Electric")]
        Electric = 0x0000000D,
        [Description("CureWounds")]
        CureWounds = 0x0000000E,
        /// <summary>
        /// Cold1 (0x0F), Cold2 (0x12), Cold3 (0x14) and Cold (0x27) are four distinct codes; none
        /// is derived from another.
        /// </summary>
        [Description("Cold1")]
        Cold1 = 0x0000000F,
        [Description("SavantWater")]
        SavantWater = 0x00000010,
        [Description("SummonInsect")]
        SummonInsect = 0x00000011,
        [Description("Cold2")]
        Cold2 = 0x00000012,
        [Description("Light")]
        Light = 0x00000013,
        [Description("Cold3")]
        Cold3 = 0x00000014,
        [Description("Fire")]
        Fire = 0x00000015,
        [Description("Teleport")]
        Teleport = 0x00000016,
        [Description("Grease")]
        Grease = 0x00000017,
        [Description("SavantFire")]
        SavantFire = 0x00000018,
        /// <summary>
        /// TargetFriend (0x19) and TargetFoe (0x30) are separate ordinals, so one value cannot hold
        /// both.
        /// </summary>
        [Description("TargetFriend")]
        TargetFriend = 0x00000019,
        [Description("Cloud")]
        Cloud = 0x0000001A,
        [Description("Sonic")]
        Sonic = 0x0000001B,
        [Description("WildMagic")]
        WildMagic = 0x0000001C,
        [Description("InnateAttack")]
        InnateAttack = 0x0000001D,
        [Description("Necromancy")]
        Necromancy = 0x0000001E,
        [Description("Conjuration")]
        Conjuration = 0x0000001F,
        [Description("Rain")]
        Rain = 0x00000020,
        [Description("Positive")]
        Positive = 0x00000021,
        [Description("Lvl1SorWiz")]
        Lvl1SorWiz = 0x00000022,
        [Description("Potion")]
        Potion = 0x00000023,
        [Description("SavantEarth")]
        SavantEarth = 0x00000024,
        [Description("DDoor")]
        DDoor = 0x00000025,
        [Description("SummonAnimal")]
        SummonAnimal = 0x00000026,
        [Description("Cold")]
        Cold = 0x00000027,
        [Description("Transmutation")]
        Transmutation = 0x00000028,
        [Description("SavantAll")]
        SavantAll = 0x00000029,
        [Description("SummonOutsider")]
        SummonOutsider = 0x0000002A,
        [Description("Force")]
        Force = 0x0000002B,
        [Description("Enchantment")]
        Enchantment = 0x0000002C,
        [Description("SavantFireWater")]
        SavantFireWater = 0x0000002D,
        [Description("Acid")]
        Acid = 0x0000002E,
        [Description("MonkSpell")]
        MonkSpell = 0x0000002F,
        [Description("TargetFoe")]
        TargetFoe = 0x00000030,
        [Description("Divination")]
        Divination = 0x00000031,
        [Description("SavantAir")]
        SavantAir = 0x00000032,
        [Description("EldritchBlast")]
        EldritchBlast = 0x00000033,
        [Description("SpellLikeAbility")]
        SpellLikeAbility = 0x00000034,
        [Description("SummonElemental")]
        SummonElemental = 0x00000035,
        [Description("SummonHumanoid")]
        SummonHumanoid = 0x00000036,
        /// <summary>
        /// 0x37 is skipped: SummonHumanoid is 0x36 and MasterofKnowledge is 0x38, so a cast from 55
        /// yields an unnamed value whose ToString is "55".
        /// </summary>
        [Description("MasterofKnowledge")]
        MasterofKnowledge = 0x00000038,
        [Description("Poison")]
        Poison = 0x00000039,
        [Description("Evil")]
        Evil = 0x0000003A,
        [Description("InflictWounds")]
        InflictWounds = 0x0000003B,
        [Description("Alignment")]
        Alignment = 0x0000003C,
        /// <summary>
        /// Good is 0x3E (62), the highest code; 0x3D, between Alignment and Good, has no member.
        /// </summary>
        [Description("Good")]
        Good = 0x0000003E,
    }
}
