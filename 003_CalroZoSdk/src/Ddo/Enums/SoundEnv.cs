/*
 * Lists sound environment presets as uint codes, each with a Description equal to its name; every
 * member except GENERIC and Undef takes an implicit value, so declaration order sets their
 * numbers.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x23000020)]
    public enum SoundEnv : uint
    {
        [Description("GENERIC")]
        GENERIC = 0x00000000,
        /// <summary>
        /// Implicit values count up by one from GENERIC: PADDEDCELL is 1, ROOM is 2, and so on up
        /// to PSYCHOTIC at 25 (0x19).
        /// </summary>
        [Description("PADDEDCELL")]
        PADDEDCELL,
        [Description("ROOM")]
        ROOM,
        [Description("BATHROOM")]
        BATHROOM,
        [Description("LIVINGROOM")]
        LIVINGROOM,
        [Description("STONEROOM")]
        STONEROOM,
        [Description("AUDITORIUM")]
        AUDITORIUM,
        [Description("CONCERTHALL")]
        CONCERTHALL,
        [Description("CAVE")]
        CAVE,
        [Description("ARENA")]
        ARENA,
        [Description("HANGAR")]
        HANGAR,
        [Description("CARPETEDHALLWAY")]
        CARPETEDHALLWAY,
        [Description("HALLWAY")]
        HALLWAY,
        [Description("STONECORRIDOR")]
        STONECORRIDOR,
        [Description("ALLEY")]
        ALLEY,
        [Description("FOREST")]
        FOREST,
        [Description("CITY")]
        CITY,
        [Description("MOUNTAINS")]
        MOUNTAINS,
        [Description("QUARRY")]
        QUARRY,
        [Description("PLAIN")]
        PLAIN,
        [Description("PARKINGLOT")]
        PARKINGLOT,
        [Description("SEWERPIPE")]
        SEWERPIPE,
        [Description("UNDERWATER")]
        UNDERWATER,
        [Description("DRUGGED")]
        DRUGGED,
        [Description("DIZZY")]
        DIZZY,
        [Description("PSYCHOTIC")]
        PSYCHOTIC,
        /// <summary>
        /// Undef's explicit 0x1A equals 26, one past PSYCHOTIC; inserting a member above it would
        /// push PSYCHOTIC to 26 and give two names the same value.
        /// </summary>
        [Description("Undef")]
        Undef = 0x0000001A,
    }
}
