/*
 * Lists armor subtypes as consecutive uint codes 0 to 19, with Undef at 0 and each Description
 * equal to its name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203279)]
public enum Combat_ArmorSubtype : uint
{
    [Description("Undef")]
    Undef = 0,
    /// <summary>
    /// Codes are not grouped by family, e.g. ChainShirt 10, Chainrobe 11 and Chainmail 16 are split
    /// apart, so a numeric range cannot select one family. Text matching must also keep these exact
    /// casings, since Chainrobe and Chainmail differ in case from ChainShirt.
    /// </summary>
    [Description("HalfPlate")]
    HalfPlate = 1,
    [Description("Breastplate")]
    Breastplate = 2,
    [Description("Brigandine")]
    Brigandine = 3,
    [Description("HalfPlateRobe")]
    HalfPlateRobe = 4,
    [Description("FullPlate")]
    FullPlate = 5,
    [Description("SplintMail")]
    SplintMail = 6,
    [Description("ScaleMail")]
    ScaleMail = 7,
    [Description("ChainShirtSkirt")]
    ChainShirtSkirt = 8,
    [Description("Padded")]
    Padded = 9,
    [Description("ChainShirt")]
    ChainShirt = 10,
    [Description("Chainrobe")]
    Chainrobe = 11,
    [Description("Hide")]
    Hide = 12,
    [Description("StuddedLeather")]
    StuddedLeather = 13,
    [Description("BandedMail")]
    BandedMail = 14,
    [Description("Leather")]
    Leather = 15,
    [Description("Chainmail")]
    Chainmail = 16,
    [Description("Docent")]
    Docent = 17,
    [Description("Breeches")]
    Breeches = 18,
    [Description("Robe")]
    Robe = 19
}
