/*
 * Names sound and music ids as sparse uint codes rather than small indices. Eight members run from
 * 0xA0000C2 to 0xA0000C9 and ui_hint_popup_01 is 0x2A000F34, so these values can't index an array.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(671088645)]
public enum Music : uint {
    [Description("Undef")]
    Undef = 0x0,
    [Description("Music2D")]
    Music2D = 0xA0000C2,
    [Description("Music2DSW")]
    Music2DSW = 0xA0000C3,
    [Description("Music3D")]
    Music3D = 0xA0000C4,
    [Description("Music3DSW")]
    Music3DSW = 0xA0000C5,
    [Description("Sound2D")]
    Sound2D = 0xA0000C6,
    [Description("Sound2DSW")]
    Sound2DSW = 0xA0000C7,
    [Description("Sound3D")]
    Sound3D = 0xA0000C8,
    [Description("Sound3DSW")]
    Sound3DSW = 0xA0000C9,
    [Description("ui_hint_popup_01")]
    ui_hint_popup_01 = 0x2A000F34,
}
