/*
 * Names crew affiliation values from 1 to 10 with no gaps, each with a description equal to its
 * identifier. A cast from 11 or more gives an unnamed value.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[Properties.EnumSource(0x230002F3u)]
public enum Quest_ThreeBarrel_Entity_m_eCrewAffiliation : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,
    /// <summary>
    /// Default is 1 and Invalid is 0. So default(Quest_ThreeBarrel_Entity_m_eCrewAffiliation) is
    /// Invalid, not the member named Default.
    /// </summary>
    [System.ComponentModel.Description("Default")]
    Default = 1, // 0x00000001
    [System.ComponentModel.Description("BloodTide")]
    BloodTide = 2, // 0x00000002
    [System.ComponentModel.Description("Femme")]
    Femme = 3, // 0x00000003
    [System.ComponentModel.Description("Duelist")]
    Duelist = 4, // 0x00000004
    [System.ComponentModel.Description("Undead")]
    Undead = 5, // 0x00000005
    [System.ComponentModel.Description("Artillery")]
    Artillery = 6, // 0x00000006
    [System.ComponentModel.Description("ProveYourWorth")]
    ProveYourWorth = 7, // 0x00000007
    [System.ComponentModel.Description("Brutes")]
    Brutes = 8, // 0x00000008
    [System.ComponentModel.Description("CoinLord")]
    CoinLord = 9, // 0x00000009
    [System.ComponentModel.Description("Reavers")]
    Reavers = 10, // 0x0000000A
}
