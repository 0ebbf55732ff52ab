/*
 * Names object categories as plain uint values, each with a Description equal to its name, with
 * Invalid as the implicit 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202853U)]
public enum ObjectTypes : uint
{
    [Description("Invalid")]
    Invalid,
    [Description("AttackableNPC")]
    AttackableNPC = 1u,
    [Description("NPC")]
    NPC = 2u,
    /// <summary>
    /// NPC_AttackableNPC is 4, so 3 has no name; 12 and 19 to 21 are unnamed further down as well.
    /// </summary>
    [Description("NPC_AttackableNPC")]
    NPC_AttackableNPC = 4u,
    [Description("Monster")]
    Monster = 5u,
    /// <summary>
    /// Combined names are values of their own, not bit sets. The enum has no Flags attribute, and
    /// Player (8) | Monster (5) gives 13, which is Player_Defender, not Player_Monster (6), so
    /// masking or HasFlag would match the wrong members.
    /// </summary>
    [Description("Player_Monster")]
    Player_Monster = 6u,
    [Description("Player_Monster_AttackableNPC")]
    Player_Monster_AttackableNPC = 7u,
    [Description("Player")]
    Player = 8u,
    [Description("Player_Monster_AttackableNPC_NPC")]
    Player_Monster_AttackableNPC_NPC = 9u,
    [Description("Player_DeadOrAlive")]
    Player_DeadOrAlive = 10u,
    [Description("Player_Dead")]
    Player_Dead = 11u,
    [Description("Player_Defender")]
    Player_Defender = 13u,
    [Description("AllObjects")]
    AllObjects = 14u,
    [Description("Player_NoHirelings")]
    Player_NoHirelings = 15u,
    [Description("Hirelings")]
    Hirelings = 16u,
    [Description("Hirelings_NoPets")]
    Hirelings_NoPets = 17u,
    [Description("Player_NoPets")]
    Player_NoPets = 18u,
    [Description("Monster_FlaggedForMonitor")]
    Monster_FlaggedForMonitor = 22u,
    [Description("Monster_FlaggedForMonitor_By_Phase")]
    Monster_FlaggedForMonitor_By_Phase = 23u
}
