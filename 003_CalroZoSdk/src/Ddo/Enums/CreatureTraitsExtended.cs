/*
 * Adds further creature traits as a separate uint enum; value 1 is unassigned, so Sightless starts
 * at 2 right after Undef.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203024u)]
public enum CreatureTraitsExtended : uint
{
    [Description("Undef")] Undef = 0u,
    [Description("Sightless")] Sightless = 2u,
    [Description("WildMagic")] WildMagic = 3u,
    [Description("Raidboss")] Raidboss = 4u,
    [Description("VisionIgnoresLOS")] VisionIgnoresLOS = 5u,
    [Description("Miniboss")] Miniboss = 6u
}
