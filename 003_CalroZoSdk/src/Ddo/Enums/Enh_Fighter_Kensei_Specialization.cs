/*
 * Lists the Kensei specialization choices as sparse uint values, with 0 as Invalid and named
 * members at 2, 6, 7 and 9 through 14.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    [Properties.EnumSource(587203284)]
    public enum Enh_Fighter_Kensei_Specialization : uint
    {
        [System.ComponentModel.Description("Invalid")]
        Invalid = 0x0,
        /// <summary>
        /// Values 1, 3, 4, 5 and 8 have no member, so casting them gives an unnamed value that
        /// Enum.IsDefined rejects and ToString prints as a bare number.
        /// </summary>
        [System.ComponentModel.Description("MartialArts")]
        MartialArts = 0x2,
        [System.ComponentModel.Description("Druidic")]
        Druidic = 0x6,
        [System.ComponentModel.Description("Archery")]
        Archery = 0x7,
        [System.ComponentModel.Description("PickAndHammer")]
        PickAndHammer = 0x9,
        [System.ComponentModel.Description("HeavyBlade")]
        HeavyBlade = 0xA,
        [System.ComponentModel.Description("MaceAndClub")]
        MaceAndClub = 0xB,
        [System.ComponentModel.Description("Axe")]
        Axe = 0xC,
        [System.ComponentModel.Description("LightBlade")]
        LightBlade = 0xD,
        [System.ComponentModel.Description("Crossbow")]
        Crossbow = 0xE
    }
}
