/*
 * Names character overlay types as uint codes 0 to 3, with Invalid at 0, the default value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x2300015A)]
    public enum Spell_CharacterOverlayType : uint
    {
        [Description("Invalid")]
        Invalid = 0x00000000,
        [Description("BarkSkin")]
        BarkSkin = 0x00000001,
        [Description("StoneSkin")]
        StoneSkin = 0x00000002,
        [Description("Camouflage")]
        Camouflage = 0x00000003,
    }
}
