/*
 * Maps 32-bit unsigned identifiers to named color lists for the image compositor data. Each
 * member's Description attribute holds the same text as its member name, so callers can get a
 * display string through reflection (for example TypeDescriptor or GetCustomAttribute) as well as
 * through ToString. The type-level EnumSource attribute ties the whole enum to one numeric source
 * identifier. The members hold no logic and are read only through their number, name or
 * description. Values rise strictly in file order from 0x10000001, so no two members share a value
 * and lookups by number are unambiguous, but the numbering has gaps.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The names of the color lists for imagecompositor.bin
/// </summary>
[EnumSource(0x2300015D)]
public enum ImageCompositorColorNames : uint
{
    /// <summary>
    /// Every value here has the form 0x100000xx, a fixed high part plus a small counter. For
    /// example, 0x10000001 is 268435457 in decimal, well below int.MaxValue, so these values also
    /// convert to int without overflow. The description string is a plain copy of the member name,
    /// so renaming a member without changing this string makes ToString and the description
    /// disagree.
    /// </summary>
    [Description("tctest_Face_SkinColor")]
    tctest_Face_SkinColor = 0x10000001,

    /// <summary>
    /// The tctest_ members take the first four values, 0x10000001 to 0x10000004, before any Av_
    /// member.
    /// </summary>
    [Description("tctest_Face_EyeColor")]
    tctest_Face_EyeColor = 0x10000002,

    [Description("tctest_Face_TongueColor")]
    tctest_Face_TongueColor = 0x10000003,

    [Description("tctest_Face_LipsColor")]
    tctest_Face_LipsColor = 0x10000004,

    /// <summary>
    /// Names are not grouped by prefix in value order. The Av_Hum_ entries sit together at
    /// 0x10000005 to 0x10000008, but the Av_Huf_ entries are spread across 0x10000011, 0x10000015,
    /// 0x10000018 and 0x10000021. Code that wants every entry with one prefix must therefore scan
    /// all members rather than a numeric range.
    /// </summary>
    [Description("Av_Hum_Face_SkinColor")]
    Av_Hum_Face_SkinColor = 0x10000005,

    [Description("Av_Hum_Face_HairColor")]
    Av_Hum_Face_HairColor = 0x10000006,

    [Description("Av_Hum_Face_EyeColor")]
    Av_Hum_Face_EyeColor = 0x10000007,

    [Description("Av_Hum_Face_LipColor")]
    Av_Hum_Face_LipColor = 0x10000008,

    [Description("Av_Dwm_Face_EyeColor")]
    Av_Dwm_Face_EyeColor = 0x10000009,

    /// <summary>
    /// Hex letters in the low byte count on as usual: 0x10000009 is followed by 0x1000000A, which
    /// is 268435466 in decimal.
    /// </summary>
    [Description("Av_Dwm_Face_LipColor")]
    Av_Dwm_Face_LipColor = 0x1000000A,

    [Description("Av_Dwm_Face_HairColor")]
    Av_Dwm_Face_HairColor = 0x1000000B,

    [Description("Av_Dwm_Face_SkinColor")]
    Av_Dwm_Face_SkinColor = 0x1000000C,

    [Description("Av_Dwf_Face_SkinColor")]
    Av_Dwf_Face_SkinColor = 0x1000000D,

    [Description("Av_Dwf_Face_EyeColor")]
    Av_Dwf_Face_EyeColor = 0x1000000E,

    [Description("Av_Dwf_Face_HairColor")]
    Av_Dwf_Face_HairColor = 0x1000000F,

    [Description("Av_Dwf_Face_LipColor")]
    Av_Dwf_Face_LipColor = 0x10000010,

    [Description("Av_Huf_Face_HairColor")]
    Av_Huf_Face_HairColor = 0x10000011,

    [Description("Av_Haf_Face_EyeColor")]
    Av_Haf_Face_EyeColor = 0x10000012,

    [Description("Av_Ham_Face_SkinColor")]
    Av_Ham_Face_SkinColor = 0x10000013,

    [Description("Av_Ham_Face_HairColor")]
    Av_Ham_Face_HairColor = 0x10000014,

    [Description("Av_Huf_Face_EyeColor")]
    Av_Huf_Face_EyeColor = 0x10000015,

    [Description("Av_Elf_Face_SkinColor")]
    Av_Elf_Face_SkinColor = 0x10000016,

    [Description("Av_Haf_Face_LipColor")]
    Av_Haf_Face_LipColor = 0x10000017,

    [Description("Av_Huf_Face_LipColor")]
    Av_Huf_Face_LipColor = 0x10000018,

    [Description("Av_Elf_Face_EyeColor")]
    Av_Elf_Face_EyeColor = 0x10000019,

    [Description("Av_Elf_Face_HairColor")]
    Av_Elf_Face_HairColor = 0x1000001A,

    [Description("Av_Haf_Face_SkinColor")]
    Av_Haf_Face_SkinColor = 0x1000001B,

    [Description("Av_Elf_Face_LipColor")]
    Av_Elf_Face_LipColor = 0x1000001C,

    [Description("Av_Elm_Face_EyeColor")]
    Av_Elm_Face_EyeColor = 0x1000001D,

    [Description("Av_Haf_Face_HairColor")]
    Av_Haf_Face_HairColor = 0x1000001E,

    [Description("Av_Ham_Face_EyeColor")]
    Av_Ham_Face_EyeColor = 0x1000001F,

    [Description("Av_Elm_Face_SkinColor")]
    Av_Elm_Face_SkinColor = 0x10000020,

    [Description("Av_Huf_Face_SkinColor")]
    Av_Huf_Face_SkinColor = 0x10000021,

    [Description("Av_Elm_Face_LipColor")]
    Av_Elm_Face_LipColor = 0x10000022,

    [Description("Av_Elm_Face_HairColor")]
    Av_Elm_Face_HairColor = 0x10000023,

    /// <summary>
    /// Av_Ham_Face_LipColor at 0x10000024 is followed directly by 0x1000002F, so no member has a
    /// value from 0x10000025 to 0x1000002E. Casting such a number to this enum gives an unnamed
    /// value: Enum.IsDefined returns false, Enum.GetName returns null and ToString prints the
    /// decimal number.
    /// </summary>
    [Description("Av_Ham_Face_LipColor")]
    Av_Ham_Face_LipColor = 0x10000024,

    /// <summary>
    /// Av_Wfg_ has only SkinColor, EyeColor and HairColor, with no LipColor, and its HairColor sits
    /// at 0x10000041, far from the other two.
    /// </summary>
    [Description("Av_Wfg_Face_SkinColor")]
    Av_Wfg_Face_SkinColor = 0x1000002F,

    [Description("Av_Wfg_Face_EyeColor")]
    Av_Wfg_Face_EyeColor = 0x10000030,

    [Description("Av_Hof_Face_SkinColor")]
    Av_Hof_Face_SkinColor = 0x10000031,

    [Description("Av_Hom_Face_EyeColor")]
    Av_Hom_Face_EyeColor = 0x10000032,

    [Description("Av_Hom_Face_LipColor")]
    Av_Hom_Face_LipColor = 0x10000033,

    [Description("Av_Hom_Face_SkinColor")]
    Av_Hom_Face_SkinColor = 0x10000034,

    [Description("Av_Hof_Face_HairColor")]
    Av_Hof_Face_HairColor = 0x10000035,

    [Description("Av_Hom_Face_HairColor")]
    Av_Hom_Face_HairColor = 0x10000036,

    [Description("Av_Hof_Face_EyeColor")]
    Av_Hof_Face_EyeColor = 0x10000037,

    [Description("Av_Hof_Face_LipColor")]
    Av_Hof_Face_LipColor = 0x10000038,

    [Description("Av_Hef_Face_SkinColor")]
    Av_Hef_Face_SkinColor = 0x10000039,

    [Description("Av_Hef_Face_HairColor")]
    Av_Hef_Face_HairColor = 0x1000003A,

    [Description("Av_Hem_Face_EyeColor")]
    Av_Hem_Face_EyeColor = 0x1000003B,

    [Description("Av_Hem_Face_LipColor")]
    Av_Hem_Face_LipColor = 0x1000003C,

    [Description("Av_Hem_Face_SkinColor")]
    Av_Hem_Face_SkinColor = 0x1000003D,

    [Description("Av_Hem_Face_HairColor")]
    Av_Hem_Face_HairColor = 0x1000003E,

    [Description("Av_Hef_Face_EyeColor")]
    Av_Hef_Face_EyeColor = 0x1000003F,

    [Description("Av_Hef_Face_LipColor")]
    Av_Hef_Face_LipColor = 0x10000040,

    /// <summary>
    /// After 0x10000041 the next named value is 0x10000048, so numbers 0x10000042 to 0x10000047
    /// have no member here.
    /// </summary>
    [Description("Av_Wfg_Face_HairColor")]
    Av_Wfg_Face_HairColor = 0x10000041,

    [Description("Av_Gnf_Face_EyeColor")]
    Av_Gnf_Face_EyeColor = 0x10000048,

    [Description("Av_Gnm_Face_SkinColor")]
    Av_Gnm_Face_SkinColor = 0x10000049,

    [Description("Av_Gnf_Face_SkinColor")]
    Av_Gnf_Face_SkinColor = 0x1000004A,

    [Description("Av_Gnf_Face_LipColor")]
    Av_Gnf_Face_LipColor = 0x1000004B,

    [Description("Av_Gnf_Face_HairColor")]
    Av_Gnf_Face_HairColor = 0x1000004C,

    [Description("Av_Gnm_Face_EyeColor")]
    Av_Gnm_Face_EyeColor = 0x1000004D,

    [Description("Av_Gnm_Face_LipColor")]
    Av_Gnm_Face_LipColor = 0x1000004E,

    [Description("Av_Gnm_Face_HairColor")]
    Av_Gnm_Face_HairColor = 0x1000004F,

    /// <summary>
    /// Values continue without a break from 0x10000048 through 0x10000075, the longest unbroken
    /// stretch in the list.
    /// </summary>
    [Description("Av_Dbm_Face_SkinColor")]
    Av_Dbm_Face_SkinColor = 0x10000050,

    [Description("Av_Dbm_Face_EyeColor")]
    Av_Dbm_Face_EyeColor = 0x10000051,

    [Description("Av_Dbf_Face_EyeColor")]
    Av_Dbf_Face_EyeColor = 0x10000052,

    /// <summary>
    /// Av_Dbm_ and Av_Dbf_ have only SkinColor and EyeColor entries, so a lookup for their hair or
    /// lip color list finds nothing.
    /// </summary>
    [Description("Av_Dbf_Face_SkinColor")]
    Av_Dbf_Face_SkinColor = 0x10000053,

    [Description("Av_Aam_Face_EyeColor")]
    Av_Aam_Face_EyeColor = 0x10000054,

    [Description("Av_Tif_Face_EyeColor")]
    Av_Tif_Face_EyeColor = 0x10000055,

    [Description("Av_Aam_Face_LipColor")]
    Av_Aam_Face_LipColor = 0x10000056,

    [Description("Av_Tim_Face_LipColor")]
    Av_Tim_Face_LipColor = 0x10000057,

    [Description("Av_Aaf_Face_EyeColor")]
    Av_Aaf_Face_EyeColor = 0x10000058,

    [Description("Av_Aaf_Face_SkinColor")]
    Av_Aaf_Face_SkinColor = 0x10000059,

    [Description("Av_Aaf_Face_HairColor")]
    Av_Aaf_Face_HairColor = 0x1000005A,

    [Description("Av_Tim_Face_EyeColor")]
    Av_Tim_Face_EyeColor = 0x1000005B,

    [Description("Av_Tim_Face_HairColor")]
    Av_Tim_Face_HairColor = 0x1000005C,

    [Description("Av_Aaf_Face_LipColor")]
    Av_Aaf_Face_LipColor = 0x1000005D,

    [Description("Av_Tif_Face_HairColor")]
    Av_Tif_Face_HairColor = 0x1000005E,

    [Description("Av_Tif_Face_LipColor")]
    Av_Tif_Face_LipColor = 0x1000005F,

    [Description("Av_Aam_Face_HairColor")]
    Av_Aam_Face_HairColor = 0x10000060,

    [Description("Av_Tif_Face_SkinColor")]
    Av_Tif_Face_SkinColor = 0x10000061,

    [Description("Av_Tim_Face_SkinColor")]
    Av_Tim_Face_SkinColor = 0x10000062,

    [Description("Av_Aam_Face_SkinColor")]
    Av_Aam_Face_SkinColor = 0x10000063,

    [Description("Av_Wem_Face_SkinColor")]
    Av_Wem_Face_SkinColor = 0x10000064,

    [Description("Av_Wem_Face_EyeColor")]
    Av_Wem_Face_EyeColor = 0x10000065,

    [Description("Av_Wef_Face_LipColor")]
    Av_Wef_Face_LipColor = 0x10000066,

    [Description("Av_Wef_Face_HairColor")]
    Av_Wef_Face_HairColor = 0x10000067,

    [Description("Av_Wef_Face_SkinColor")]
    Av_Wef_Face_SkinColor = 0x10000068,

    [Description("Av_Wef_Face_EyeColor")]
    Av_Wef_Face_EyeColor = 0x10000069,

    [Description("Av_Wem_Face_HairColor")]
    Av_Wem_Face_HairColor = 0x1000006A,

    [Description("Av_Wem_Face_LipColor")]
    Av_Wem_Face_LipColor = 0x1000006B,

    [Description("Av_Shm_Face_HairColor")]
    Av_Shm_Face_HairColor = 0x1000006C,

    [Description("Av_Shf_Face_LipColor")]
    Av_Shf_Face_LipColor = 0x1000006D,

    [Description("Av_Shf_Face_EyeColor")]
    Av_Shf_Face_EyeColor = 0x1000006E,

    [Description("Av_Shm_Face_LipColor")]
    Av_Shm_Face_LipColor = 0x1000006F,

    [Description("Av_Shm_Face_SkinColor")]
    Av_Shm_Face_SkinColor = 0x10000070,

    /// <summary>
    /// TattooColor entries appear only for the Av_Shm_, Av_Shf_, Av_Duf_ and Av_Dum_ prefixes. Code
    /// must not assume that each prefix has the same set of color kinds.
    /// </summary>
    [Description("Av_Shm_Face_TattooColor")]
    Av_Shm_Face_TattooColor = 0x10000071,

    [Description("Av_Shf_Face_HairColor")]
    Av_Shf_Face_HairColor = 0x10000072,

    [Description("Av_Shm_Face_EyeColor")]
    Av_Shm_Face_EyeColor = 0x10000073,

    [Description("Av_Shf_Face_TattooColor")]
    Av_Shf_Face_TattooColor = 0x10000074,

    [Description("Av_Shf_Face_SkinColor")]
    Av_Shf_Face_SkinColor = 0x10000075,

    /// <summary>
    /// From here the step is uneven. Av_Tam_ and Av_Taf_ take 0x10000078, 0x1000007A, 0x1000007D,
    /// 0x1000007E and 0x10000080 to 0x10000083. That leaves 0x10000076, 0x10000077, 0x10000079,
    /// 0x1000007B, 0x1000007C and 0x1000007F without a member.
    /// </summary>
    [Description("Av_Tam_Face_SkinColor")]
    Av_Tam_Face_SkinColor = 0x10000078,

    [Description("Av_Tam_Face_EyeColor")]
    Av_Tam_Face_EyeColor = 0x1000007A,

    [Description("Av_Taf_Face_SkinColor")]
    Av_Taf_Face_SkinColor = 0x1000007D,

    [Description("Av_Taf_Face_EyeColor")]
    Av_Taf_Face_EyeColor = 0x1000007E,

    [Description("Av_Tam_Face_SecondaryFurColor")]
    Av_Tam_Face_SecondaryFurColor = 0x10000080,

    [Description("Av_Taf_Face_SecondaryFurColor")]
    Av_Taf_Face_SecondaryFurColor = 0x10000081,

    [Description("Av_Tam_Face_NoseColor")]
    Av_Tam_Face_NoseColor = 0x10000082,

    [Description("Av_Taf_Face_NoseColor")]
    Av_Taf_Face_NoseColor = 0x10000083,

    [Description("Av_Eef_Face_HairColor")]
    Av_Eef_Face_HairColor = 0x10000084,

    [Description("Av_Eem_Face_EyeColor")]
    Av_Eem_Face_EyeColor = 0x10000085,

    [Description("Av_Eem_Face_LipColor")]
    Av_Eem_Face_LipColor = 0x10000086,

    [Description("Av_Eem_Face_HairColor")]
    Av_Eem_Face_HairColor = 0x10000087,

    [Description("Av_Eem_Face_SkinColor")]
    Av_Eem_Face_SkinColor = 0x10000088,

    [Description("Av_Eef_Face_EyeColor")]
    Av_Eef_Face_EyeColor = 0x10000089,

    [Description("Av_Eef_Face_LipColor")]
    Av_Eef_Face_LipColor = 0x1000008A,

    [Description("Av_Eef_Face_SkinColor")]
    Av_Eef_Face_SkinColor = 0x1000008B,

    [Description("Av_Dhm_Face_LipColor")]
    Av_Dhm_Face_LipColor = 0x1000008C,

    [Description("Av_Dhm_Face_HairColor")]
    Av_Dhm_Face_HairColor = 0x1000008D,

    [Description("Av_Dhm_Face_SkinColor")]
    Av_Dhm_Face_SkinColor = 0x1000008E,

    /// <summary>
    /// JewelryColor appears only for the Av_Dhf_ and Av_Dhm_ prefixes, each of which also has skin,
    /// eye, hair and lip entries.
    /// </summary>
    [Description("Av_Dhf_Face_JewelryColor")]
    Av_Dhf_Face_JewelryColor = 0x1000008F,

    [Description("Av_Dhf_Face_SkinColor")]
    Av_Dhf_Face_SkinColor = 0x10000090,

    [Description("Av_Dhf_Face_EyeColor")]
    Av_Dhf_Face_EyeColor = 0x10000091,

    [Description("Av_Dhf_Face_HairColor")]
    Av_Dhf_Face_HairColor = 0x10000092,

    [Description("Av_Dhf_Face_LipColor")]
    Av_Dhf_Face_LipColor = 0x10000093,

    [Description("Av_Dhm_Face_JewelryColor")]
    Av_Dhm_Face_JewelryColor = 0x10000094,

    [Description("Av_Dhm_Face_EyeColor")]
    Av_Dhm_Face_EyeColor = 0x10000095,

    /// <summary>
    /// After Av_Dhm_Face_EyeColor at 0x10000095 the values jump to 0x100000A0, so 0x10000096 to
    /// 0x1000009F are undefined for this enum.
    /// </summary>
    [Description("Av_Duf_Face_HairColor")]
    Av_Duf_Face_HairColor = 0x100000A0,

    [Description("Av_Dum_Face_EyeColor")]
    Av_Dum_Face_EyeColor = 0x100000A1,

    [Description("Av_Dum_Face_LipColor")]
    Av_Dum_Face_LipColor = 0x100000A2,

    [Description("Av_Dum_Face_HairColor")]
    Av_Dum_Face_HairColor = 0x100000A3,

    [Description("Av_Dum_Face_SkinColor")]
    Av_Dum_Face_SkinColor = 0x100000A4,

    [Description("Av_Duf_Face_EyeColor")]
    Av_Duf_Face_EyeColor = 0x100000A5,

    [Description("Av_Duf_Face_LipColor")]
    Av_Duf_Face_LipColor = 0x100000A6,

    [Description("Av_Duf_Face_SkinColor")]
    Av_Duf_Face_SkinColor = 0x100000A7,

    [Description("Av_Duf_Face_TattooColor")]
    Av_Duf_Face_TattooColor = 0x100000A8,

    [Description("Av_Dum_Face_TattooColor")]
    Av_Dum_Face_TattooColor = 0x100000A9,

    /// <summary>
    /// Jewelry2Color exists only for Av_Duf_ and Av_Dum_, and those prefixes have no plain
    /// JewelryColor entry.
    /// </summary>
    [Description("Av_Duf_Face_Jewelry2Color")]
    Av_Duf_Face_Jewelry2Color = 0x100000AA,

    /// <summary>
    /// Av_Dum_Face_Jewelry2Color at 0x100000AB is the highest of the 139 values. A new member given
    /// a number already in use would leave Enum.GetName returning only one of the two names for
    /// that number. A new entry therefore needs an unused number and a Description that matches its
    /// name.
    /// </summary>
    [Description("Av_Dum_Face_Jewelry2Color")]
    Av_Dum_Face_Jewelry2Color = 0x100000AB,
}
