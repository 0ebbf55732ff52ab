/*
 * Classifies NPCs as Townie, Monster or NPC_MonsterTarget (1 to 3), with Invalid as the implicit 0
 * and default value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202859U)]
public enum NPC_Type : uint
{
    [Description("Invalid")]
    Invalid,
    [Description("Townie")]
    Townie = 1u,
    [Description("Monster")]
    Monster = 2u,
    [Description("NPC_MonsterTarget")]
    NPC_MonsterTarget = 3u
}
