/*
 * Lists volume ids as uint values: Undef is 0, Starter is 1, and each mm_vol_volN is N+1, so
 * mm_vol_vol1 is 2 and mm_vol_vol10 is 0xB, or 11. The Descriptions keep the lowercase underscore
 * names unchanged.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587203266)]
public enum MonsterManualVolume : uint {
    [Description("Undef")]
    Undef = 0x0,
    [Description("Starter")]
    Starter = 0x1,
    [Description("mm_vol_vol1")]
    mm_vol_vol1 = 0x2,
    [Description("mm_vol_vol2")]
    mm_vol_vol2 = 0x3,
    [Description("mm_vol_vol3")]
    mm_vol_vol3 = 0x4,
    [Description("mm_vol_vol4")]
    mm_vol_vol4 = 0x5,
    [Description("mm_vol_vol5")]
    mm_vol_vol5 = 0x6,
    [Description("mm_vol_vol6")]
    mm_vol_vol6 = 0x7,
    [Description("mm_vol_vol7")]
    mm_vol_vol7 = 0x8,
    [Description("mm_vol_vol8")]
    mm_vol_vol8 = 0x9,
    [Description("mm_vol_vol9")]
    mm_vol_vol9 = 0xA,
    [Description("mm_vol_vol10")]
    mm_vol_vol10 = 0xB,
}
