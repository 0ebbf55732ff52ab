/*
 * Names sound kinds as uint codes with Description labels; Undef is zero and the rest are large,
 * sparse codes, so none can be inferred from a neighbour.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x28000005)] // 671088645
public enum Sound : uint
{
    [Description("Undef")]
    Undef = 0x00000000,

    /// <summary>
    /// Music2D to Sound3DSW fill the contiguous run 0x0A0000C2 to 0x0A0000C9, in pairs whose SW
    /// member is one above its partner.
    /// </summary>
    [Description("Music2D")]
    Music2D = 0x0A0000C2,

    [Description("Music2DSW")]
    Music2DSW = 0x0A0000C3,

    [Description("Music3D")]
    Music3D = 0x0A0000C4,

    [Description("Music3DSW")]
    Music3DSW = 0x0A0000C5,

    [Description("Sound2D")]
    Sound2D = 0x0A0000C6,

    [Description("Sound2DSW")]
    Sound2DSW = 0x0A0000C7,

    [Description("Sound3D")]
    Sound3D = 0x0A0000C8,

    [Description("Sound3DSW")]
    Sound3DSW = 0x0A0000C9,

    [Description("ui_hint_popup_01")]
    ui_hint_popup_01 = 0x2A000F34,

}
