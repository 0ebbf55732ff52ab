/*
 * Names three variants, NPC_RuneArm_A to C, as 1 to 3, with Invalid as the implicit 0; each
 * Description repeats its member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203190U)]
public enum NpcRuneArmType : uint
{
    [Description("Invalid")]
    Invalid,
    [Description("NPC_RuneArm_A")]
    NPC_RuneArm_A = 1u,
    [Description("NPC_RuneArm_B")]
    NPC_RuneArm_B = 2u,
    [Description("NPC_RuneArm_C")]
    NPC_RuneArm_C = 3u
}
