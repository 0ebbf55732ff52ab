/*
 * Names pet numbers as a uint-based enum, each member tagged with a description equal to its
 * identifier. Undef is 0, so the default value is named.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[Properties.EnumSource(0x23000204u)]
public enum PetID : uint
{
    [System.ComponentModel.Description("Undef")]
    Undef = 0,
    [System.ComponentModel.Description("Anniversary_IronGolem")]
    Anniversary_IronGolem = 1, // 0x00000001
    [System.ComponentModel.Description("Anniversary_RustMonster")]
    Anniversary_RustMonster = 2, // 0x00000002
    [System.ComponentModel.Description("Anniversary_Kobold")]
    Anniversary_Kobold = 3, // 0x00000003
    [System.ComponentModel.Description("Anniversary_Beholder")]
    Anniversary_Beholder = 4, // 0x00000004
    [System.ComponentModel.Description("Anniversary_GelatinousCube")]
    Anniversary_GelatinousCube = 5, // 0x00000005
    [System.ComponentModel.Description("Artificer_IronDefender")]
    Artificer_IronDefender = 6, // 0x00000006
    [System.ComponentModel.Description("Druid_Wolf")]
    Druid_Wolf = 7, // 0x00000007
    [System.ComponentModel.Description("Wizard_Knight")]
    Wizard_Knight = 8, // 0x00000008
    [System.ComponentModel.Description("Wizard_Ranger")]
    Wizard_Ranger = 9, // 0x00000009
    [System.ComponentModel.Description("Wizard_Mage")]
    Wizard_Mage = 10, // 0x0000000A
    /// <summary>
    /// 11 has no member, so Ranger_BlackWolf at 12 follows Wizard_Mage at 10. A cast from a raw 11
    /// gives an unnamed value whose ToString() is "11".
    /// </summary>
    [System.ComponentModel.Description("Ranger_BlackWolf")]
    Ranger_BlackWolf = 12, // 0x0000000C
}
