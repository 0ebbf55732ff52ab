/*
 * Holds three uint values, 0 to 2, with Invalid at 0 as the default of an unset field.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587202844)]
public enum Monster_UniqueType : uint {
    [Description("Invalid")]
    Invalid = 0x0,
    [Description("BossMonster")]
    BossMonster = 0x1,
    [Description("Preview_BadAssSkeleton_Temp")]
    Preview_BadAssSkeleton_Temp = 0x2,
}
