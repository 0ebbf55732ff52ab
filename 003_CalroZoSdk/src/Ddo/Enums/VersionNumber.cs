/*
 * Labels each version with a uint value, from Invalid at 0 and AlwaysRun at 1 up to U82a at 812.
 * The values rise strictly with each member in declaration order, so comparing two members
 * numerically gives the same answer as comparing their places in the list; for example, U5 (150) <
 * U7 (152). The values have gaps and are not derived from the names, so a new member must take a
 * number above the last one to keep that order.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>VersionNumber - 128 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203015)]
public enum VersionNumber : uint
{
    /// <summary>
    /// Invalid at 0 is also the default value, so an unset VersionNumber field reads as Invalid
    /// rather than as any real version.
    /// </summary>
    [Description("Invalid")]
    Invalid = 0,
    [Description("AlwaysRun")]
    AlwaysRun = 1,
    [Description("Module1")]
    Module1 = 2,
    [Description("Module1Update2")]
    Module1Update2 = 3,
    [Description("Module1Update3")]
    Module1Update3 = 4,
    [Description("Module2")]
    Module2 = 5,
    [Description("Module2Hotfix1")]
    Module2Hotfix1 = 6,
    [Description("Module2Hotfix2")]
    Module2Hotfix2 = 7,
    [Description("Module2Update1")]
    Module2Update1 = 8,
    [Description("Module2Update2")]
    Module2Update2 = 9,
    [Description("Module3")]
    Module3 = 10,
    /// <summary>
    /// No member holds 11, 14, 16 or 19. A raw value such as 11 still casts to VersionNumber
    /// without error but has no name, and Enum.IsDefined returns false for it.
    /// </summary>
    [Description("Module3Hotfix3")]
    Module3Hotfix3 = 12,
    [Description("Module3Hotfix4")]
    Module3Hotfix4 = 13,
    [Description("Module3Update1")]
    Module3Update1 = 15,
    [Description("Module3Update2")]
    Module3Update2 = 17,
    [Description("Module3Hotfix5")]
    Module3Hotfix5 = 18,
    [Description("Module3Update3")]
    Module3Update3 = 20,
    /// <summary>
    /// The jump from 20 to 40 leaves 21 through 39 unnamed. From here, Module4 to Module10 take ten
    /// times their number (40, 50, … 100), but their updates add irregular offsets such as 45 and
    /// 52.
    /// </summary>
    [Description("Module4")]
    Module4 = 40,
    [Description("Module4Update1")]
    Module4Update1 = 45,
    [Description("Module4Update2")]
    Module4Update2 = 46,
    [Description("Module4Update3")]
    Module4Update3 = 47,
    [Description("Module5")]
    Module5 = 50,
    [Description("Module5Update2")]
    Module5Update2 = 52,
    [Description("Module6")]
    Module6 = 60,
    [Description("Module6Update1")]
    Module6Update1 = 63,
    [Description("Module7")]
    Module7 = 70,
    [Description("Module7Update1")]
    Module7Update1 = 71,
    [Description("Module8")]
    Module8 = 80,
    [Description("Module8Patch2")]
    Module8Patch2 = 82,
    [Description("Module9")]
    Module9 = 90,
    [Description("Module91")]
    Module91 = 91,
    [Description("Module10")]
    Module10 = 100,
    [Description("U1P1")]
    U1P1 = 101,
    [Description("U3P1")]
    U3P1 = 130,
    [Description("U3P2")]
    U3P2 = 132,
    [Description("U5")]
    U5 = 150,
    [Description("U5P1")]
    U5P1 = 151,
    /// <summary>
    /// U7 is 152, just one above U5P1, while U18 takes 180. The value cannot be computed from the
    /// number in a name, so look members up by name or Description.
    /// </summary>
    [Description("U7")]
    U7 = 152,
    [Description("U8P1")]
    U8P1 = 153,
    [Description("U9")]
    U9 = 154,
    [Description("U9P1")]
    U9P1 = 155,
    [Description("U10P1")]
    U10P1 = 156,
    [Description("U11")]
    U11 = 157,
    [Description("U11P1")]
    U11P1 = 158,
    [Description("U12P1")]
    U12P1 = 159,
    [Description("U12P2")]
    U12P2 = 160,
    [Description("U12P3")]
    U12P3 = 161,
    [Description("U13")]
    U13 = 162,
    [Description("U13P1")]
    U13P1 = 163,
    [Description("XPACK1")]
    XPACK1 = 164,
    [Description("U15")]
    U15 = 165,
    [Description("U16")]
    U16 = 168,
    [Description("U16P1")]
    U16P1 = 169,
    [Description("U17")]
    U17 = 170,
    [Description("U17P1")]
    U17P1 = 171,
    [Description("U18")]
    U18 = 180,
    [Description("U19")]
    U19 = 190,
    [Description("U19P1")]
    U19P1 = 191,
    [Description("U19P2")]
    U19P2 = 192,
    [Description("U20")]
    U20 = 200,
    [Description("U20P1")]
    U20P1 = 205,
    [Description("U21")]
    U21 = 210,
    [Description("U21P1")]
    U21P1 = 211,
    [Description("U21P1D2")]
    U21P1D2 = 212,
    [Description("U22")]
    U22 = 220,
    [Description("U22P2")]
    U22P2 = 221,
    [Description("U23")]
    U23 = 230,
    [Description("U25")]
    U25 = 250,
    [Description("U26")]
    U26 = 260,
    [Description("U32")]
    U32 = 320,
    [Description("U36")]
    U36 = 360,
    [Description("U36p2")]
    U36p2 = 362,
    [Description("U36p3")]
    U36p3 = 363,
    [Description("U37")]
    U37 = 370,
    [Description("U37p1")]
    U37p1 = 371,
    [Description("U38")]
    U38 = 380,
    [Description("U39p1")]
    U39p1 = 381,
    /// <summary>
    /// U41p4, U41p5 and U42p4 take 411, 412 and 413 in sequence, so names that differ in their
    /// first number can still hold neighbouring values.
    /// </summary>
    [Description("U41p4")]
    U41p4 = 411,
    [Description("U41p5")]
    U41p5 = 412,
    [Description("U42p4")]
    U42p4 = 413,
    [Description("U44")]
    U44 = 440,
    [Description("U45")]
    U45 = 450,
    [Description("U45p2")]
    U45p2 = 452,
    [Description("U46p4")]
    U46p4 = 464,
    [Description("U47")]
    U47 = 470,
    [Description("U48p1")]
    U48p1 = 481,
    [Description("U48p3")]
    U48p3 = 483,
    [Description("U48p4")]
    U48p4 = 484,
    [Description("U50")]
    U50 = 500,
    [Description("U51")]
    U51 = 510,
    [Description("U51p1")]
    U51p1 = 511,
    [Description("U53")]
    U53 = 530,
    [Description("U53p1")]
    U53p1 = 531,
    [Description("U54")]
    U54 = 540,
    [Description("U54d1")]
    U54d1 = 541,
    [Description("U55d1")]
    U55d1 = 551,
    [Description("U56")]
    U56 = 560,
    [Description("U56p2")]
    U56p2 = 562,
    [Description("U56p3")]
    U56p3 = 563,
    [Description("U56p4")]
    U56p4 = 564,
    [Description("U56p5")]
    U56p5 = 565,
    [Description("U57")]
    U57 = 570,
    [Description("U58")]
    U58 = 580,
    [Description("U59")]
    U59 = 590,
    [Description("U60")]
    U60 = 600,
    [Description("U61p1")]
    U61p1 = 610,
    [Description("U64")]
    U64 = 640,
    [Description("U66")]
    U66 = 660,
    [Description("U67")]
    U67 = 670,
    [Description("U67p1")]
    U67p1 = 671,
    [Description("U67p2")]
    U67p2 = 672,
    [Description("U68p1")]
    U68p1 = 673,
    [Description("U70p1h1")]
    U70p1h1 = 711,
    /// <summary>
    /// U72 sits at 712, directly after U70p1h1 = 711 and below U72p1 = 721, so its value follows
    /// list order rather than the pattern of its name.
    /// </summary>
    [Description("U72")]
    U72 = 712,
    [Description("U72p1")]
    U72p1 = 721,
    [Description("U73")]
    U73 = 730,
    [Description("U73p1")]
    U73p1 = 731,
    [Description("U74")]
    U74 = 740,
    [Description("U75")]
    U75 = 750,
    [Description("U76")]
    U76 = 760,
    [Description("U77")]
    U77 = 770,
    [Description("U78")]
    U78 = 780,
    [Description("U78p1")]
    U78p1 = 781,
    [Description("U79")]
    U79 = 790,
    [Description("U80")]
    U80 = 800,
    [Description("U81")]
    U81 = 810,
    /// <summary>
    /// U82 at 811 and U82a at 812 continue one step at a time above U81 = 810, keeping the strictly
    /// rising order at the end of the list.
    /// </summary>
    [Description("U82")]
    U82 = 811,
    [Description("U82a")]
    U82a = 812,
}
