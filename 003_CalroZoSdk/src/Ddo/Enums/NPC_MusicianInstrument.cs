/*
 * Names seven instruments as 1 to 7, with Invalid as the implicit 0; each Description repeats its
 * member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202913U)]
public enum NPC_MusicianInstrument : uint
{
    /// <summary>
    /// These numbers do not line up with the Music_Sit_Id emotes, so a cast between the two enums
    /// does not keep the instrument.
    /// </summary>
    [Description("Invalid")]
    Invalid,
    [Description("Zhang")]
    Zhang = 1u,
    [Description("Dumbek")]
    Dumbek = 2u,
    [Description("Bonsuri")]
    Bonsuri = 3u,
    [Description("Bodhran")]
    Bodhran = 4u,
    [Description("Pungi")]
    Pungi = 5u,
    [Description("Sitar")]
    Sitar = 6u,
    [Description("Tabla")]
    Tabla = 7u
}
