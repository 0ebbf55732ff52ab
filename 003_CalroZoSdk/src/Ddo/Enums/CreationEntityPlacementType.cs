/*
 * Lists placement types for created entities as a uint enum with consecutive values 0 to 8, each
 * carrying a Description string identical to its member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202920u)]
public enum CreationEntityPlacementType : uint
{
    [Description("Undef")] Undef = 0u,
    [Description("Scatter")] Scatter = 1u,
    [Description("Give")] Give = 2u,
    [Description("GiveToParty")] GiveToParty = 3u,
    [Description("Internal")] Internal = 4u,
    [Description("ScatterInFront")] ScatterInFront = 5u,
    [Description("ScatterInBack")] ScatterInBack = 6u,
    [Description("Sarcophagus")] Sarcophagus = 7u,
    [Description("Collect")] Collect = 8u
}
