/*
 * Names seven uint states, each with a Description label equal to its member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230002D3)] // 587203283
public enum Shadow_Puppet_Controlled_State : uint
{
    /// <summary>
    /// Undef is 3, not 0, so default(Shadow_Puppet_Controlled_State) is a value no member names,
    /// and codes 4 to 0x10 are unnamed too.
    /// </summary>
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
