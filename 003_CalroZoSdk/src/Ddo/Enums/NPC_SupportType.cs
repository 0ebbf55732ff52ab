/*
 * Names three NPC support kinds, Buff, Heal and TakeMyTarget, as 1 to 3, with Invalid as the
 * implicit 0 and default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202914U)]
public enum NPC_SupportType : uint
{
    [Description("Invalid")]
    Invalid,
    [Description("Buff")]
    Buff = 1u,
    [Description("Heal")]
    Heal = 2u,
    [Description("TakeMyTarget")]
    TakeMyTarget = 3u
}
