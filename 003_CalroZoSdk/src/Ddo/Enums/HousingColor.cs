/*
 * Gives each housing color or display setting a fixed unsigned 32-bit code, with a Description
 * string that repeats each member name exactly. Codes run from 0 to 0x2f with no gaps. The
 * families named by the prefix before the underscore (Light, Dye, Interior, Ring, Sail, Trim,
 * Flag) are interleaved, so a family cannot be picked out by a numeric range.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using System.ComponentModel;
using CalroZo.Sdk.Properties;

[EnumSource(0x2300025E)]
public enum HousingColor : uint
{
    /// <summary>
    /// Undef is 0, so default(HousingColor) and zero-filled data read as Undef rather than as a
    /// color.
    /// </summary>
    [Description("Undef")]
    Undef = 0x00000000,
    [Description("Light_Purple")]
    Light_Purple = 0x00000001,
    [Description("Dye_Blue")]
    Dye_Blue = 0x00000002,
    [Description("Interior_Green")]
    Interior_Green = 0x00000003,
    [Description("Interior_Red")]
    Interior_Red = 0x00000004,
    [Description("Interior_Blue")]
    Interior_Blue = 0x00000005,
    [Description("Ring_Red")]
    Ring_Red = 0x00000006,
    [Description("Sail_Purple")]
    Sail_Purple = 0x00000007,
    [Description("Sail_Red")]
    Sail_Red = 0x00000008,
    [Description("Sail_Orange")]
    Sail_Orange = 0x00000009,
    [Description("Trim_Bronze")]
    Trim_Bronze = 0x0000000a,
    [Description("Dye_Green")]
    Dye_Green = 0x0000000b,
    [Description("Light_Yellow")]
    Light_Yellow = 0x0000000c,
    [Description("Interior_White")]
    Interior_White = 0x0000000d,
    [Description("Ring_White")]
    Ring_White = 0x0000000e,
    [Description("Light_Red")]
    Light_Red = 0x0000000f,
    [Description("Light_White")]
    Light_White = 0x00000010,
    [Description("Trim_Gold")]
    Trim_Gold = 0x00000011,
    [Description("Dye_White")]
    Dye_White = 0x00000012,
    [Description("Sail_Blue")]
    Sail_Blue = 0x00000013,
    [Description("Interior_Purple")]
    Interior_Purple = 0x00000014,
    [Description("Ring_Blue")]
    Ring_Blue = 0x00000015,
    [Description("Ring_Orange")]
    Ring_Orange = 0x00000016,
    [Description("Trim_Silver")]
    Trim_Silver = 0x00000017,
    [Description("Ring_Green")]
    Ring_Green = 0x00000018,
    [Description("Interior_Brown")]
    Interior_Brown = 0x00000019,
    [Description("Sail_Default")]
    Sail_Default = 0x0000001a,
    [Description("Light_Green")]
    Light_Green = 0x0000001b,
    [Description("Dye_Purple")]
    Dye_Purple = 0x0000001c,
    [Description("Dye_Brown")]
    Dye_Brown = 0x0000001d,
    [Description("Sail_White")]
    Sail_White = 0x0000001e,
    [Description("Ring_Purple")]
    Ring_Purple = 0x0000001f,
    [Description("Light_Blue")]
    Light_Blue = 0x00000020,
    [Description("Interior_Yellow")]
    Interior_Yellow = 0x00000021,
    [Description("Dye_Red")]
    Dye_Red = 0x00000022,
    [Description("Sail_Green")]
    Sail_Green = 0x00000023,
    /// <summary>
    /// The Flag_ members (0x24 to 0x27) carry Medium, Low, Fast and Still rather than color words,
    /// yet they share the same code space, so a value of this enum is not always a color.
    /// </summary>
    [Description("Flag_Medium")]
    Flag_Medium = 0x00000024,
    [Description("Flag_Low")]
    Flag_Low = 0x00000025,
    [Description("Flag_Fast")]
    Flag_Fast = 0x00000026,
    [Description("Flag_Still")]
    Flag_Still = 0x00000027,
    [Description("Ring_Showroom")]
    Ring_Showroom = 0x00000028,
    [Description("Dye_Orange")]
    Dye_Orange = 0x00000029,
    /// <summary>
    /// The six Ring_*_NoParticles members fill 0x2a to 0x2f together, with no fixed offset back to
    /// their Ring_ counterparts: Ring_Red is 0x06, but Ring_Red_NoParticles is 0x2b.
    /// </summary>
    [Description("Ring_White_NoParticles")]
    Ring_White_NoParticles = 0x0000002a,
    [Description("Ring_Red_NoParticles")]
    Ring_Red_NoParticles = 0x0000002b,
    [Description("Ring_Purple_NoParticles")]
    Ring_Purple_NoParticles = 0x0000002c,
    [Description("Ring_Blue_NoParticles")]
    Ring_Blue_NoParticles = 0x0000002d,
    [Description("Ring_Green_NoParticles")]
    Ring_Green_NoParticles = 0x0000002e,
    [Description("Ring_Orange_NoParticles")]
    Ring_Orange_NoParticles = 0x0000002f,
}
