/*
 * Names seven skill check difficulties as uint codes 1 to 7.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230002C6)] // 587203270
public enum SkillCheck_Difficulty : uint
{
    /// <summary>
    /// Member names add a leading underscore because a C# identifier cannot start with a digit; the
    /// Description keeps the bare digit.
    /// </summary>
    [Description("1_RequiresSomePointsSplashed")]
    _1_RequiresSomePointsSplashed = 0x00000001,

    /// <summary>
    /// Label digits do not follow the codes: code 2 reads 5 and code 3 reads 0, so value order is
    /// not label order.
    /// </summary>
    [Description("5_SpecializedBuild_RaidGear_Or_OptimizedGearAndBuffs")]
    _5_SpecializedBuild_RaidGear_Or_OptimizedGearAndBuffs = 0x00000002,

    [Description("0_CanSucceedWithoutSkill")]
    _0_CanSucceedWithoutSkill = 0x00000003,

    [Description("3_SpecializedBuild_Optimal")]
    _3_SpecializedBuild_Optimal = 0x00000004,

    [Description("6_IGotzCrazySkilzz")]
    _6_IGotzCrazySkilzz = 0x00000005,

    [Description("4_SpecializedBuild_SpecializedGear_Or_Buffs")]
    _4_SpecializedBuild_SpecializedGear_Or_Buffs = 0x00000006,

    [Description("2_SpecializedBuild_NonOptimal")]
    _2_SpecializedBuild_NonOptimal = 0x00000007,

}
