/*
 * Names slavery roles as uint codes from 0xA to 0x1D with Description labels that repeat the
 * member names.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230002B0)] // 587203248
public enum SlaveryRole : uint
{
    [Description("Slavedriver")]
    Slavedriver = 0x0000000A,

    [Description("Slave")]
    Slave = 0x0000000B,

    /// <summary>
    /// Codes 0xC and 0xE are unnamed, so Liberated_Slave is 0xD and Necromancer 0xF.
    /// </summary>
    [Description("Liberated_Slave")]
    Liberated_Slave = 0x0000000D,

    [Description("Necromancer")]
    Necromancer = 0x0000000F,

    [Description("Undead_Minion")]
    Undead_Minion = 0x00000010,

    /// <summary>
    /// Codes 0x11 and 0x12 are unnamed between Undead_Minion and Inert_Minion.
    /// </summary>
    [Description("Inert_Minion")]
    Inert_Minion = 0x00000013,

    /// <summary>
    /// Undef is 0x14, not zero; default(SlaveryRole) is 0, which like every code below 0xA matches
    /// no member.
    /// </summary>
    [Description("Undef")]
    Undef = 0x00000014,

    [Description("Docile_Slave")]
    Docile_Slave = 0x00000015,

    [Description("Hostile_Slave")]
    Hostile_Slave = 0x00000016,

    [Description("Not_A_Slave_Ever")]
    Not_A_Slave_Ever = 0x00000017,

    [Description("ShowCollar_NoSharedConversation")]
    ShowCollar_NoSharedConversation = 0x00000018,

    [Description("Independant_As_Undead")]
    Independant_As_Undead = 0x00000019,

    /// <summary>
    /// The four shadow puppet roles take the contiguous codes 0x1A to 0x1D, the highest in this
    /// enum.
    /// </summary>
    [Description("Controlled_Shadow_Puppet")]
    Controlled_Shadow_Puppet = 0x0000001A,

    [Description("Potential_Shadow_Puppet")]
    Potential_Shadow_Puppet = 0x0000001B,

    [Description("Shadow_Puppeteer")]
    Shadow_Puppeteer = 0x0000001C,

    [Description("Waiting_Shadow_Puppet")]
    Waiting_Shadow_Puppet = 0x0000001D,

}
