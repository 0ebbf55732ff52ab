/*
 * Assigns each image compositor layer name a fixed uint value and pairs every member with a
 * DescriptionAttribute whose text repeats the member name exactly. Names follow
 * Av_<code>_Face_<part>, a few with Iconic after Av_, plus three tctest_ members; the codes are
 * used as they stand. Values rise in declaration order with gaps, most between 0x2 and 0x106,
 * while the tctest_ members and four Av_Hum_ members sit at 0x10000001 to 0x10000007. The enum
 * holds no logic or state, so each number must stay tied to its name: renumbering or reusing one
 * changes what any uint cast to this type means.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// EnumSource comes from CalroZo.Sdk.Properties and takes this type's hex identifier as given. The
/// uint backing type holds every value here, and the largest, 0x10000007 (268435463), also fits an
/// int. Members are declared in ascending value order, so Enum.GetValues, which sorts by unsigned
/// value, returns them in source order; a new member added at its numeric place keeps that true.
/// </summary>
[EnumSource(0x2300015C)]
public enum ImageCompositorLayerNames : uint
{
    /// <summary>
    /// Invalid is 0, so default(ImageCompositorLayerNames), an unset field and each new array
    /// element all read as Invalid; 0x1 has no member.
    /// </summary>
    [Description("Invalid")]
    Invalid = 0x0,
    /// <summary>
    /// 0x4 and 0x5 have no member: (ImageCompositorLayerNames)4 is still a legal value, but
    /// Enum.IsDefined returns false for it and ToString gives "4" rather than a name.
    /// </summary>
    [Description("Av_Dwm_Face_Base")]
    Av_Dwm_Face_Base = 0x2,
    [Description("Av_Dwm_Face_Mouth")]
    Av_Dwm_Face_Mouth = 0x3,
    [Description("Av_Dwm_Face_Eye")]
    Av_Dwm_Face_Eye = 0x6,
    [Description("Av_Dwm_Face_Eyebrow")]
    Av_Dwm_Face_Eyebrow = 0x7,
    /// <summary>
    /// 0x8 and 0x9 are skipped, so the Av_Dwm_ layers here are 0x2, 0x3, 0x6, 0x7 and 0xA, with
    /// Av_Dwm_Face_Dragonmark far off at 0x38.
    /// </summary>
    [Description("Av_Dwm_Face_Detail")]
    Av_Dwm_Face_Detail = 0xA,
    /// <summary>
    /// Av_Hum_Face_Detail sits at 0xB, Av_Hum_Face_Dragonmark at 0x37 and the other four Av_Hum_
    /// members at 0x10000004 to 0x10000007, so no contiguous value range holds all six Av_Hum_
    /// members.
    /// </summary>
    [Description("Av_Hum_Face_Detail")]
    Av_Hum_Face_Detail = 0xB,
    [Description("Av_Dwf_Face_Eyebrow")]
    Av_Dwf_Face_Eyebrow = 0xC,
    [Description("Av_Dwf_Face_Base")]
    Av_Dwf_Face_Base = 0xD,
    [Description("Av_Dwf_Face_Detail")]
    Av_Dwf_Face_Detail = 0xE,
    [Description("Av_Dwf_Face_Mouth")]
    Av_Dwf_Face_Mouth = 0xF,
    [Description("Av_Dwf_Face_Eye")]
    Av_Dwf_Face_Eye = 0x10,
    /// <summary>
    /// From here to 0x29 the Elm, Haf, Ham, Elf and Huf layers interleave rather than run in
    /// blocks, so value order says nothing about grouping by code.
    /// </summary>
    [Description("Av_Elm_Face_Mouth")]
    Av_Elm_Face_Mouth = 0x11,
    [Description("Av_Haf_Face_Eyebrow")]
    Av_Haf_Face_Eyebrow = 0x12,
    [Description("Av_Ham_Face_Detail")]
    Av_Ham_Face_Detail = 0x13,
    [Description("Av_Elf_Face_Detail")]
    Av_Elf_Face_Detail = 0x14,
    [Description("Av_Ham_Face_Eye")]
    Av_Ham_Face_Eye = 0x15,
    [Description("Av_Haf_Face_Mouth")]
    Av_Haf_Face_Mouth = 0x16,
    [Description("Av_Huf_Face_Base")]
    Av_Huf_Face_Base = 0x17,
    [Description("Av_Elf_Face_Eyebrow")]
    Av_Elf_Face_Eyebrow = 0x18,
    [Description("Av_Haf_Face_Detail")]
    Av_Haf_Face_Detail = 0x19,
    [Description("Av_Ham_Face_Base")]
    Av_Ham_Face_Base = 0x1A,
    [Description("Av_Elm_Face_Eye")]
    Av_Elm_Face_Eye = 0x1B,
    [Description("Av_Haf_Face_Eye")]
    Av_Haf_Face_Eye = 0x1C,
    [Description("Av_Ham_Face_Mouth")]
    Av_Ham_Face_Mouth = 0x1D,
    [Description("Av_Huf_Face_Mouth")]
    Av_Huf_Face_Mouth = 0x1E,
    [Description("Av_Huf_Face_Eye")]
    Av_Huf_Face_Eye = 0x1F,
    [Description("Av_Elm_Face_Detail")]
    Av_Elm_Face_Detail = 0x20,
    [Description("Av_Haf_Face_Base")]
    Av_Haf_Face_Base = 0x21,
    [Description("Av_Elm_Face_Eyebrow")]
    Av_Elm_Face_Eyebrow = 0x22,
    [Description("Av_Elf_Face_Mouth")]
    Av_Elf_Face_Mouth = 0x23,
    [Description("Av_Huf_Face_Eyebrow")]
    Av_Huf_Face_Eyebrow = 0x24,
    [Description("Av_Elm_Face_Base")]
    Av_Elm_Face_Base = 0x25,
    [Description("Av_Huf_Face_Detail")]
    Av_Huf_Face_Detail = 0x26,
    [Description("Av_Ham_Face_Eyebrow")]
    Av_Ham_Face_Eyebrow = 0x27,
    [Description("Av_Elf_Face_Base")]
    Av_Elf_Face_Base = 0x28,
    [Description("Av_Elf_Face_Eye")]
    Av_Elf_Face_Eye = 0x29,
    /// <summary>
    /// Av_Ham_Face_FacialHair is the only FacialHair member; Beard appears separately for Dhm, Dum
    /// and Duf.
    /// </summary>
    [Description("Av_Ham_Face_FacialHair")]
    Av_Ham_Face_FacialHair = 0x2A,
    /// <summary>
    /// Av_Wfg_ takes 0x2B to 0x30 with six parts, among them Cranium and Nose, and has neither
    /// Eyebrow nor Dragonmark.
    /// </summary>
    [Description("Av_Wfg_Face_Cranium")]
    Av_Wfg_Face_Cranium = 0x2B,
    [Description("Av_Wfg_Face_Base")]
    Av_Wfg_Face_Base = 0x2C,
    [Description("Av_Wfg_Face_Mouth")]
    Av_Wfg_Face_Mouth = 0x2D,
    [Description("Av_Wfg_Face_Nose")]
    Av_Wfg_Face_Nose = 0x2E,
    [Description("Av_Wfg_Face_Eye")]
    Av_Wfg_Face_Eye = 0x2F,
    [Description("Av_Wfg_Face_Detail")]
    Av_Wfg_Face_Detail = 0x30,
    /// <summary>
    /// Dragonmark layers for eight codes fill 0x31 to 0x38 without a gap; the later Dragonmark
    /// members (Hom, Hof, Hef, Hem, Gnf, Gnm, Wem, Wef) sit inside the blocks of their own codes.
    /// </summary>
    [Description("Av_Elf_Face_Dragonmark")]
    Av_Elf_Face_Dragonmark = 0x31,
    [Description("Av_Haf_Face_Dragonmark")]
    Av_Haf_Face_Dragonmark = 0x32,
    [Description("Av_Huf_Face_Dragonmark")]
    Av_Huf_Face_Dragonmark = 0x33,
    [Description("Av_Dwf_Face_Dragonmark")]
    Av_Dwf_Face_Dragonmark = 0x34,
    [Description("Av_Ham_Face_Dragonmark")]
    Av_Ham_Face_Dragonmark = 0x35,
    [Description("Av_Elm_Face_Dragonmark")]
    Av_Elm_Face_Dragonmark = 0x36,
    [Description("Av_Hum_Face_Dragonmark")]
    Av_Hum_Face_Dragonmark = 0x37,
    [Description("Av_Dwm_Face_Dragonmark")]
    Av_Dwm_Face_Dragonmark = 0x38,
    /// <summary>
    /// 0x39 to 0x44 hold twelve Hof and Hom layers, six parts each, interleaved.
    /// </summary>
    [Description("Av_Hof_Face_Detail")]
    Av_Hof_Face_Detail = 0x39,
    [Description("Av_Hom_Face_Eyebrow")]
    Av_Hom_Face_Eyebrow = 0x3A,
    [Description("Av_Hom_Face_Detail")]
    Av_Hom_Face_Detail = 0x3B,
    [Description("Av_Hof_Face_Eyebrow")]
    Av_Hof_Face_Eyebrow = 0x3C,
    [Description("Av_Hom_Face_Dragonmark")]
    Av_Hom_Face_Dragonmark = 0x3D,
    [Description("Av_Hom_Face_Mouth")]
    Av_Hom_Face_Mouth = 0x3E,
    [Description("Av_Hof_Face_Dragonmark")]
    Av_Hof_Face_Dragonmark = 0x3F,
    [Description("Av_Hof_Face_Mouth")]
    Av_Hof_Face_Mouth = 0x40,
    [Description("Av_Hom_Face_Eye")]
    Av_Hom_Face_Eye = 0x41,
    [Description("Av_Hom_Face_Base")]
    Av_Hom_Face_Base = 0x42,
    [Description("Av_Hof_Face_Base")]
    Av_Hof_Face_Base = 0x43,
    [Description("Av_Hof_Face_Eye")]
    Av_Hof_Face_Eye = 0x44,
    /// <summary>
    /// Hef and Hem follow the same six-part pattern in 0x45 to 0x50; after 0x50, values 0x51
    /// through 0x58 have no member.
    /// </summary>
    [Description("Av_Hef_Face_Mouth")]
    Av_Hef_Face_Mouth = 0x45,
    [Description("Av_Hem_Face_Mouth")]
    Av_Hem_Face_Mouth = 0x46,
    [Description("Av_Hef_Face_Dragonmark")]
    Av_Hef_Face_Dragonmark = 0x47,
    [Description("Av_Hem_Face_Detail")]
    Av_Hem_Face_Detail = 0x48,
    [Description("Av_Hef_Face_Base")]
    Av_Hef_Face_Base = 0x49,
    [Description("Av_Hem_Face_Eyebrow")]
    Av_Hem_Face_Eyebrow = 0x4A,
    [Description("Av_Hem_Face_Base")]
    Av_Hem_Face_Base = 0x4B,
    [Description("Av_Hef_Face_Eyebrow")]
    Av_Hef_Face_Eyebrow = 0x4C,
    [Description("Av_Hem_Face_Dragonmark")]
    Av_Hem_Face_Dragonmark = 0x4D,
    [Description("Av_Hef_Face_Detail")]
    Av_Hef_Face_Detail = 0x4E,
    [Description("Av_Hef_Face_Eye")]
    Av_Hef_Face_Eye = 0x4F,
    [Description("Av_Hem_Face_Eye")]
    Av_Hem_Face_Eye = 0x50,
    /// <summary>
    /// Iconic members put Iconic between Av_ and the code, so splitting these names on '_' puts the
    /// code in the third field rather than the second.
    /// </summary>
    [Description("Av_Iconic_Bfg_Face_Detail")]
    Av_Iconic_Bfg_Face_Detail = 0x59,
    [Description("Av_Iconic_Bfg_Face_Cranium")]
    Av_Iconic_Bfg_Face_Cranium = 0x5A,
    [Description("Av_Iconic_Bfg_Face_Base")]
    Av_Iconic_Bfg_Face_Base = 0x5B,
    [Description("Av_Iconic_Skf_Face_Base")]
    Av_Iconic_Skf_Face_Base = 0x5C,
    [Description("Av_Iconic_Skf_Face_Tattoo")]
    Av_Iconic_Skf_Face_Tattoo = 0x5D,
    [Description("Av_Iconic_Skf_Face_Scar")]
    Av_Iconic_Skf_Face_Scar = 0x5E,
    [Description("Av_Iconic_Skm_Face_Scar")]
    Av_Iconic_Skm_Face_Scar = 0x5F,
    [Description("Av_Iconic_Skm_Face_Base")]
    Av_Iconic_Skm_Face_Base = 0x60,
    [Description("Av_Iconic_Skm_Face_Tattoo")]
    Av_Iconic_Skm_Face_Tattoo = 0x61,
    [Description("Av_Iconic_Skm_Face_Mouth")]
    Av_Iconic_Skm_Face_Mouth = 0x62,
    [Description("Av_Iconic_Skf_Face_Mouth")]
    Av_Iconic_Skf_Face_Mouth = 0x63,
    /// <summary>
    /// 0x64 and 0x65 are unused before this Brf and Brm group, and 0x6A and 0x6B are unused after
    /// it.
    /// </summary>
    [Description("Av_Iconic_Brf_Face_Scar")]
    Av_Iconic_Brf_Face_Scar = 0x66,
    [Description("Av_Iconic_Brm_Face_WarPaint")]
    Av_Iconic_Brm_Face_WarPaint = 0x67,
    [Description("Av_Iconic_Brm_Face_Scar")]
    Av_Iconic_Brm_Face_Scar = 0x68,
    [Description("Av_Iconic_Brf_Face_WarPaint")]
    Av_Iconic_Brf_Face_WarPaint = 0x69,
    [Description("Av_Iconic_Skm_Face_Eye")]
    Av_Iconic_Skm_Face_Eye = 0x6C,
    [Description("Av_Iconic_Skf_Face_Eye")]
    Av_Iconic_Skf_Face_Eye = 0x6D,
    [Description("Av_Gnf_Face_Dragonmark")]
    Av_Gnf_Face_Dragonmark = 0x6E,
    [Description("Av_Gnm_Face_Detail")]
    Av_Gnm_Face_Detail = 0x6F,
    [Description("Av_Gnf_Face_Eyebrow")]
    Av_Gnf_Face_Eyebrow = 0x70,
    [Description("Av_Gnm_Face_Mouth")]
    Av_Gnm_Face_Mouth = 0x71,
    [Description("Av_Gnm_Face_Eye")]
    Av_Gnm_Face_Eye = 0x72,
    [Description("Av_Gnf_Face_Mouth")]
    Av_Gnf_Face_Mouth = 0x73,
    [Description("Av_Gnm_Face_Eyebrow")]
    Av_Gnm_Face_Eyebrow = 0x74,
    [Description("Av_Gnm_Face_Dragonmark")]
    Av_Gnm_Face_Dragonmark = 0x75,
    [Description("Av_Gnf_Face_Detail")]
    Av_Gnf_Face_Detail = 0x76,
    [Description("Av_Gnm_Face_Base")]
    Av_Gnm_Face_Base = 0x77,
    [Description("Av_Gnf_Face_Eye")]
    Av_Gnf_Face_Eye = 0x78,
    [Description("Av_Gnf_Face_Base")]
    Av_Gnf_Face_Base = 0x79,
    [Description("Av_Iconic_Dgf_Face_Base")]
    Av_Iconic_Dgf_Face_Base = 0x7A,
    [Description("Av_Iconic_Dgm_Face_Base")]
    Av_Iconic_Dgm_Face_Base = 0x7B,
    [Description("Av_Iconic_Dgm_Face_Mouth")]
    Av_Iconic_Dgm_Face_Mouth = 0x7C,
    [Description("Av_Iconic_Dgf_Face_Scar")]
    Av_Iconic_Dgf_Face_Scar = 0x7D,
    [Description("Av_Iconic_Dgm_Face_Eye")]
    Av_Iconic_Dgm_Face_Eye = 0x7E,
    /// <summary>
    /// Dgm and Dgf each carry two tattoo layers told apart only by the _A and _B suffixes, which
    /// give these names one more underscore-separated field than the rest.
    /// </summary>
    [Description("Av_Iconic_Dgm_Face_Tattoo_A")]
    Av_Iconic_Dgm_Face_Tattoo_A = 0x7F,
    [Description("Av_Iconic_Dgm_Face_Tattoo_B")]
    Av_Iconic_Dgm_Face_Tattoo_B = 0x80,
    [Description("Av_Iconic_Dgf_Face_Mouth")]
    Av_Iconic_Dgf_Face_Mouth = 0x81,
    [Description("Av_Iconic_Dgm_Face_Scar")]
    Av_Iconic_Dgm_Face_Scar = 0x82,
    [Description("Av_Iconic_Dgf_Face_Tattoo_A")]
    Av_Iconic_Dgf_Face_Tattoo_A = 0x83,
    [Description("Av_Iconic_Dgf_Face_Tattoo_B")]
    Av_Iconic_Dgf_Face_Tattoo_B = 0x84,
    [Description("Av_Iconic_Dgf_Face_Eye")]
    Av_Iconic_Dgf_Face_Eye = 0x85,
    /// <summary>
    /// Dbm and Dbf have four parts each across 0x86 to 0x8D, with no Eyebrow member.
    /// </summary>
    [Description("Av_Dbm_Face_Eye")]
    Av_Dbm_Face_Eye = 0x86,
    [Description("Av_Dbm_Face_Mouth")]
    Av_Dbm_Face_Mouth = 0x87,
    [Description("Av_Dbm_Face_Detail")]
    Av_Dbm_Face_Detail = 0x88,
    [Description("Av_Dbm_Face_Base")]
    Av_Dbm_Face_Base = 0x89,
    [Description("Av_Dbf_Face_Eye")]
    Av_Dbf_Face_Eye = 0x8A,
    [Description("Av_Dbf_Face_Mouth")]
    Av_Dbf_Face_Mouth = 0x8B,
    [Description("Av_Dbf_Face_Detail")]
    Av_Dbf_Face_Detail = 0x8C,
    [Description("Av_Dbf_Face_Base")]
    Av_Dbf_Face_Base = 0x8D,
    /// <summary>
    /// 0x8E to 0xA1 hold twenty values shared by Tif, Tim, Aaf and Aam, five parts each, in mixed
    /// order.
    /// </summary>
    [Description("Av_Tif_Face_Eye")]
    Av_Tif_Face_Eye = 0x8E,
    [Description("Av_Aam_Face_Mouth")]
    Av_Aam_Face_Mouth = 0x8F,
    [Description("Av_Tif_Face_Eyebrow")]
    Av_Tif_Face_Eyebrow = 0x90,
    [Description("Av_Tim_Face_Mouth")]
    Av_Tim_Face_Mouth = 0x91,
    [Description("Av_Aaf_Face_Eye")]
    Av_Aaf_Face_Eye = 0x92,
    [Description("Av_Aam_Face_Detail")]
    Av_Aam_Face_Detail = 0x93,
    [Description("Av_Aam_Face_Eyebrow")]
    Av_Aam_Face_Eyebrow = 0x94,
    [Description("Av_Tim_Face_Detail")]
    Av_Tim_Face_Detail = 0x95,
    [Description("Av_Tim_Face_Base")]
    Av_Tim_Face_Base = 0x96,
    [Description("Av_Aaf_Face_Eyebrow")]
    Av_Aaf_Face_Eyebrow = 0x97,
    [Description("Av_Aaf_Face_Detail")]
    Av_Aaf_Face_Detail = 0x98,
    [Description("Av_Aam_Face_Base")]
    Av_Aam_Face_Base = 0x99,
    [Description("Av_Tif_Face_Base")]
    Av_Tif_Face_Base = 0x9A,
    [Description("Av_Tif_Face_Detail")]
    Av_Tif_Face_Detail = 0x9B,
    [Description("Av_Aaf_Face_Base")]
    Av_Aaf_Face_Base = 0x9C,
    [Description("Av_Tim_Face_Eye")]
    Av_Tim_Face_Eye = 0x9D,
    [Description("Av_Tif_Face_Mouth")]
    Av_Tif_Face_Mouth = 0x9E,
    [Description("Av_Aaf_Face_Mouth")]
    Av_Aaf_Face_Mouth = 0x9F,
    [Description("Av_Tim_Face_Eyebrow")]
    Av_Tim_Face_Eyebrow = 0xA0,
    [Description("Av_Aam_Face_Eye")]
    Av_Aam_Face_Eye = 0xA1,
    /// <summary>
    /// Wem and Wef fill 0xA2 to 0xAD, six parts each including Dragonmark.
    /// </summary>
    [Description("Av_Wem_Face_Dragonmark")]
    Av_Wem_Face_Dragonmark = 0xA2,
    [Description("Av_Wef_Face_Detail")]
    Av_Wef_Face_Detail = 0xA3,
    [Description("Av_Wef_Face_Mouth")]
    Av_Wef_Face_Mouth = 0xA4,
    [Description("Av_Wem_Face_Mouth")]
    Av_Wem_Face_Mouth = 0xA5,
    [Description("Av_Wem_Face_Eyebrow")]
    Av_Wem_Face_Eyebrow = 0xA6,
    [Description("Av_Wef_Face_Dragonmark")]
    Av_Wef_Face_Dragonmark = 0xA7,
    [Description("Av_Wef_Face_Eye")]
    Av_Wef_Face_Eye = 0xA8,
    [Description("Av_Wem_Face_Eye")]
    Av_Wem_Face_Eye = 0xA9,
    [Description("Av_Wef_Face_Base")]
    Av_Wef_Face_Base = 0xAA,
    [Description("Av_Wem_Face_Base")]
    Av_Wem_Face_Base = 0xAB,
    [Description("Av_Wef_Face_Eyebrow")]
    Av_Wef_Face_Eyebrow = 0xAC,
    [Description("Av_Wem_Face_Detail")]
    Av_Wem_Face_Detail = 0xAD,
    /// <summary>
    /// Shm and Shf fill 0xAE to 0xB9, six parts each, with a Tattoo layer that carries no Iconic
    /// prefix.
    /// </summary>
    [Description("Av_Shm_Face_Detail")]
    Av_Shm_Face_Detail = 0xAE,
    [Description("Av_Shm_Face_Eyebrow")]
    Av_Shm_Face_Eyebrow = 0xAF,
    [Description("Av_Shf_Face_Tattoo")]
    Av_Shf_Face_Tattoo = 0xB0,
    [Description("Av_Shm_Face_Eye")]
    Av_Shm_Face_Eye = 0xB1,
    [Description("Av_Shf_Face_Mouth")]
    Av_Shf_Face_Mouth = 0xB2,
    [Description("Av_Shm_Face_Tattoo")]
    Av_Shm_Face_Tattoo = 0xB3,
    [Description("Av_Shm_Face_Mouth")]
    Av_Shm_Face_Mouth = 0xB4,
    [Description("Av_Shf_Face_Detail")]
    Av_Shf_Face_Detail = 0xB5,
    [Description("Av_Shm_Face_Base")]
    Av_Shm_Face_Base = 0xB6,
    [Description("Av_Shf_Face_Eye")]
    Av_Shf_Face_Eye = 0xB7,
    [Description("Av_Shf_Face_Base")]
    Av_Shf_Face_Base = 0xB8,
    [Description("Av_Shf_Face_Eyebrow")]
    Av_Shf_Face_Eyebrow = 0xB9,
    [Description("Av_Taf_Face_Eyebrow")]
    Av_Taf_Face_Eyebrow = 0xBA,
    [Description("Av_Taf_Face_Detail")]
    Av_Taf_Face_Detail = 0xBB,
    [Description("Av_Tam_Face_Nose")]
    Av_Tam_Face_Nose = 0xBC,
    [Description("Av_Taf_Face_Eye")]
    Av_Taf_Face_Eye = 0xBD,
    /// <summary>
    /// 0xBE and 0xC0 have no member, so the Taf and Tam block from 0xBA to 0xC9 holds 14 names over
    /// 16 values, seven per code.
    /// </summary>
    [Description("Av_Taf_Face_Nose")]
    Av_Taf_Face_Nose = 0xBF,
    [Description("Av_Taf_Face_Pattern")]
    Av_Taf_Face_Pattern = 0xC1,
    [Description("Av_Tam_Face_Base")]
    Av_Tam_Face_Base = 0xC2,
    [Description("Av_Taf_Face_Base")]
    Av_Taf_Face_Base = 0xC3,
    [Description("Av_Tam_Face_Detail")]
    Av_Tam_Face_Detail = 0xC4,
    [Description("Av_Tam_Face_Eyebrow")]
    Av_Tam_Face_Eyebrow = 0xC5,
    [Description("Av_Tam_Face_Pattern")]
    Av_Tam_Face_Pattern = 0xC6,
    [Description("Av_Tam_Face_Eye")]
    Av_Tam_Face_Eye = 0xC7,
    [Description("Av_Tam_Face_Underpattern")]
    Av_Tam_Face_Underpattern = 0xC8,
    [Description("Av_Taf_Face_Underpattern")]
    Av_Taf_Face_Underpattern = 0xC9,
    [Description("Av_Eem_Face_Eyebrow")]
    Av_Eem_Face_Eyebrow = 0xCA,
    [Description("Av_Eef_Face_Eyebrow")]
    Av_Eef_Face_Eyebrow = 0xCB,
    [Description("Av_Eef_Face_Detail")]
    Av_Eef_Face_Detail = 0xCC,
    [Description("Av_Eef_Face_Eye")]
    Av_Eef_Face_Eye = 0xCD,
    [Description("Av_Eem_Face_Eye")]
    Av_Eem_Face_Eye = 0xCE,
    [Description("Av_Eef_Face_Base")]
    Av_Eef_Face_Base = 0xCF,
    [Description("Av_Eem_Face_Base")]
    Av_Eem_Face_Base = 0xD0,
    [Description("Av_Eef_Face_Mouth")]
    Av_Eef_Face_Mouth = 0xD1,
    [Description("Av_Eem_Face_Mouth")]
    Av_Eem_Face_Mouth = 0xD2,
    [Description("Av_Eef_Face_Pattern")]
    Av_Eef_Face_Pattern = 0xD3,
    [Description("Av_Eem_Face_Pattern")]
    Av_Eem_Face_Pattern = 0xD4,
    [Description("Av_Eem_Face_Detail")]
    Av_Eem_Face_Detail = 0xD5,
    /// <summary>
    /// HairDecoration appears only for Eef and Eem, both in the 0xCA to 0xD7 block.
    /// </summary>
    [Description("Av_Eef_Face_HairDecoration")]
    Av_Eef_Face_HairDecoration = 0xD6,
    [Description("Av_Eem_Face_HairDecoration")]
    Av_Eem_Face_HairDecoration = 0xD7,
    /// <summary>
    /// 0xD8 to 0xE8 hold seventeen Dhm and Dhf layers: nine for Dhm, which alone has Beard, and
    /// eight for Dhf.
    /// </summary>
    [Description("Av_Dhm_Face_Eyeglow")]
    Av_Dhm_Face_Eyeglow = 0xD8,
    [Description("Av_Dhf_Face_Detail")]
    Av_Dhf_Face_Detail = 0xD9,
    [Description("Av_Dhm_Face_Mouth")]
    Av_Dhm_Face_Mouth = 0xDA,
    [Description("Av_Dhm_Face_Eye")]
    Av_Dhm_Face_Eye = 0xDB,
    [Description("Av_Dhf_Face_Eyeglow")]
    Av_Dhf_Face_Eyeglow = 0xDC,
    [Description("Av_Dhm_Face_Base")]
    Av_Dhm_Face_Base = 0xDD,
    [Description("Av_Dhf_Face_Base")]
    Av_Dhf_Face_Base = 0xDE,
    [Description("Av_Dhm_Face_Detail")]
    Av_Dhm_Face_Detail = 0xDF,
    [Description("Av_Dhf_Face_Eyebrow")]
    Av_Dhf_Face_Eyebrow = 0xE0,
    [Description("Av_Dhm_Face_Jewelry")]
    Av_Dhm_Face_Jewelry = 0xE1,
    [Description("Av_Dhf_Face_Jewelry")]
    Av_Dhf_Face_Jewelry = 0xE2,
    [Description("Av_Dhf_Face_Mouth")]
    Av_Dhf_Face_Mouth = 0xE3,
    [Description("Av_Dhf_Face_Eye")]
    Av_Dhf_Face_Eye = 0xE4,
    [Description("Av_Dhm_Face_Eyebrow")]
    Av_Dhm_Face_Eyebrow = 0xE5,
    [Description("Av_Dhf_Face_Detail2")]
    Av_Dhf_Face_Detail2 = 0xE6,
    [Description("Av_Dhm_Face_Beard")]
    Av_Dhm_Face_Beard = 0xE7,
    [Description("Av_Dhm_Face_Detail2")]
    Av_Dhm_Face_Detail2 = 0xE8,
    /// <summary>
    /// 0xE9 through 0xF8, sixteen values, have no member before this Dum and Duf block of seven
    /// parts each.
    /// </summary>
    [Description("Av_Dum_Face_Eyebrow")]
    Av_Dum_Face_Eyebrow = 0xF9,
    [Description("Av_Duf_Face_Detail")]
    Av_Duf_Face_Detail = 0xFA,
    [Description("Av_Duf_Face_Eyebrow")]
    Av_Duf_Face_Eyebrow = 0xFB,
    [Description("Av_Duf_Face_Eye")]
    Av_Duf_Face_Eye = 0xFC,
    [Description("Av_Dum_Face_Eye")]
    Av_Dum_Face_Eye = 0xFD,
    [Description("Av_Duf_Face_Detail2")]
    Av_Duf_Face_Detail2 = 0xFE,
    /// <summary>
    /// Av_Dum_Face_Detail2 is 0xFF, the largest value a byte holds; from Av_Duf_Face_Base at 0x100
    /// on, narrowing to byte wraps, e.g. 0x100 becomes 0, which reads as Invalid.
    /// </summary>
    [Description("Av_Dum_Face_Detail2")]
    Av_Dum_Face_Detail2 = 0xFF,
    [Description("Av_Duf_Face_Base")]
    Av_Duf_Face_Base = 0x100,
    [Description("Av_Dum_Face_Base")]
    Av_Dum_Face_Base = 0x101,
    [Description("Av_Dum_Face_Beard")]
    Av_Dum_Face_Beard = 0x102,
    [Description("Av_Duf_Face_Mouth")]
    Av_Duf_Face_Mouth = 0x103,
    [Description("Av_Dum_Face_Mouth")]
    Av_Dum_Face_Mouth = 0x104,
    [Description("Av_Dum_Face_Detail")]
    Av_Dum_Face_Detail = 0x105,
    [Description("Av_Duf_Face_Beard")]
    Av_Duf_Face_Beard = 0x106,
    /// <summary>
    /// The tctest_ members jump to 0x10000001 through 0x10000003 (268435457 to 268435459), well
    /// clear of the low range; tctest_Face_Eyes is plural where other codes use Eye.
    /// </summary>
    [Description("tctest_Face_Base")]
    tctest_Face_Base = 0x10000001,
    [Description("tctest_Face_Eyes")]
    tctest_Face_Eyes = 0x10000002,
    [Description("tctest_Face_Mouth")]
    tctest_Face_Mouth = 0x10000003,
    /// <summary>
    /// The remaining Av_Hum_ layers take 0x10000004 to 0x10000007 right after the tctest_ values;
    /// as with every member, the Description text equals the name, so a rename needs the string
    /// changed too to keep them equal.
    /// </summary>
    [Description("Av_Hum_Face_Base")]
    Av_Hum_Face_Base = 0x10000004,
    [Description("Av_Hum_Face_Mouth")]
    Av_Hum_Face_Mouth = 0x10000005,
    [Description("Av_Hum_Face_Eye")]
    Av_Hum_Face_Eye = 0x10000006,
    [Description("Av_Hum_Face_Eyebrow")]
    Av_Hum_Face_Eyebrow = 0x10000007,
}
