/*
 * Lists a second set of spell modifier codes as uint values, each with a Description repeating its
 * name. The values are ordinals rather than bits, and there is no [Flags] attribute. Apart from
 * the unnamed 1 and 4, the codes run without a break from 2 up to Slashing at 0x22.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x23000312)]
    public enum Spell_Modifier2Flags : uint
    {
        [Description("Undef")]
        Undef = 0x00000000,
        /// <summary>
        /// Codes start at 2, so a cast from 1 gives an unnamed value, and Enum.IsDefined returns
        /// false for it.
        /// </summary>
        [Description("SavantEarth2")]
        SavantEarth2 = 0x00000002,
        [Description("SavantAir2")]
        SavantAir2 = 0x00000003,
        /// <summary>
        /// The missing 4 sits between SavantAir2 (3) and MasterofWilds (5); OR-ing SavantEarth2 (2)
        /// and SavantAir2 (3) gives 3, not a combination of both.
        /// </summary>
        [Description("MasterofWilds")]
        MasterofWilds = 0x00000005,
        [Description("MasterofArtifice")]
        MasterofArtifice = 0x00000006,
        [Description("MasterofDead")]
        MasterofDead = 0x00000007,
        [Description("MasterofMusic")]
        MasterofMusic = 0x00000008,
        [Description("MasterofEarth")]
        MasterofEarth = 0x00000009,
        [Description("MasterofLight")]
        MasterofLight = 0x0000000A,
        [Description("MasterofWater")]
        MasterofWater = 0x0000000B,
        [Description("MasterofFire")]
        MasterofFire = 0x0000000C,
        [Description("MasterofAlignment")]
        MasterofAlignment = 0x0000000D,
        [Description("MasterofAir")]
        MasterofAir = 0x0000000E,
        [Description("AngelofVengeance")]
        AngelofVengeance = 0x0000000F,
        /// <summary>
        /// AlchemistPurple through AlchemistGreen occupy 0x10 to 0x15, and the MasterofAlchemy
        /// members follow at 0x16 to 0x18, each as a separate code.
        /// </summary>
        [Description("AlchemistPurple")]
        AlchemistPurple = 0x00000010,
        [Description("AlchemistRed")]
        AlchemistRed = 0x00000011,
        [Description("AlchemistBlue")]
        AlchemistBlue = 0x00000012,
        [Description("AlchemistYellow")]
        AlchemistYellow = 0x00000013,
        [Description("AlchemistOrange")]
        AlchemistOrange = 0x00000014,
        [Description("AlchemistGreen")]
        AlchemistGreen = 0x00000015,
        [Description("MasterofAlchemyOrange")]
        MasterofAlchemyOrange = 0x00000016,
        [Description("MasterofAlchemyGreen")]
        MasterofAlchemyGreen = 0x00000017,
        [Description("MasterofAlchemyPurple")]
        MasterofAlchemyPurple = 0x00000018,
        [Description("MasterofSpellvials")]
        MasterofSpellvials = 0x00000019,
        [Description("MasterofThorns")]
        MasterofThorns = 0x0000001A,
        [Description("Chaos")]
        Chaos = 0x0000001B,
        [Description("MasterofChaos")]
        MasterofChaos = 0x0000001C,
        [Description("LesserDraconicBurst")]
        LesserDraconicBurst = 0x0000001D,
        [Description("DraconicBurst")]
        DraconicBurst = 0x0000001E,
        [Description("Piercing")]
        Piercing = 0x0000001F,
        [Description("Lawful")]
        Lawful = 0x00000020,
        [Description("Bludgeon")]
        Bludgeon = 0x00000021,
        /// <summary>
        /// Slashing at 0x22 (34) is the highest code; numbers above it have no name.
        /// </summary>
        [Description("Slashing")]
        Slashing = 0x00000022,
    }
}
