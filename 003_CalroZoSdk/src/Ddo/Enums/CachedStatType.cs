/*
 * A uint enum of three consecutive values, 0 to 2, in which default(CachedStatType) is Invalid.
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203267)]
public enum CachedStatType : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,

    [System.ComponentModel.Description("MonsterManual")]
    MonsterManual = 1,

    [System.ComponentModel.Description("Achievement")]
    Achievement = 2
}
