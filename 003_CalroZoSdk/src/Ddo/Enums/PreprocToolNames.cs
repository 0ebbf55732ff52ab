/*
 * Names preprocessing tool numbers as a uint-based enum, each with a description equal to its
 * identifier. Undef is 0, so the default is named.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[Properties.EnumSource(0x23000137u)]
public enum PreprocToolNames : uint
{
    [System.ComponentModel.Description("Undef")]
    Undef = 0,
    /// <summary>
    /// 1 has no member, and neither do 7 and 10 further down. A cast from any of them gives an
    /// unnamed value that prints as the number.
    /// </summary>
    [System.ComponentModel.Description("TexGen")]
    TexGen = 2, // 0x00000002
    [System.ComponentModel.Description("FontGen")]
    FontGen = 3, // 0x00000003
    [System.ComponentModel.Description("ShadowGen")]
    ShadowGen = 4, // 0x00000004
    [System.ComponentModel.Description("Mb2Export")]
    Mb2Export = 5, // 0x00000005
    [System.ComponentModel.Description("Lbo2Lbi")]
    Lbo2Lbi = 6, // 0x00000006
    [System.ComponentModel.Description("Export2Asset")]
    Export2Asset = 8, // 0x00000008
    [System.ComponentModel.Description("PlaceGen")]
    PlaceGen = 9, // 0x00000009
    [System.ComponentModel.Description("LandscapeSectorGen")]
    LandscapeSectorGen = 11, // 0x0000000B
    [System.ComponentModel.Description("KynGen")]
    KynGen = 12, // 0x0000000C
    [System.ComponentModel.Description("WCGen")]
    WCGen = 13, // 0x0000000D
    [System.ComponentModel.Description("LandscapeLightMapGen")]
    LandscapeLightMapGen = 14, // 0x0000000E
    [System.ComponentModel.Description("Hkx2Asset")]
    Hkx2Asset = 15, // 0x0000000F
    [System.ComponentModel.Description("FamGen")]
    FamGen = 16, // 0x00000010
}
