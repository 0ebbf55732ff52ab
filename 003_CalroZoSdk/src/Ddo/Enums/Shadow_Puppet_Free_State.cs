/*
 * Names the same seven uint states with the same values as Shadow_Puppet_Controlled_State, but as
 * a separate type under its own EnumSource id, so moving a value between them takes an explicit
 * cast.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230002D2)] // 587203282
public enum Shadow_Puppet_Free_State : uint
{
    [Description("Undef")]
    Undef = 0x00000003,

    [Description("Monster")]
    Monster = 0x00000011,

    [Description("NPC")]
    NPC = 0x00000012,

    [Description("NPC_Usable")]
    NPC_Usable = 0x00000013,

    [Description("Defender")]
    Defender = 0x00000014,

    [Description("Wild")]
    Wild = 0x00000015,

    [Description("Hostile_By_Species")]
    Hostile_By_Species = 0x00000016,

}
