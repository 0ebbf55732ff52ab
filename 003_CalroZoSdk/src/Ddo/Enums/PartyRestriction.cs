/*
 * Values go up in steps of 10, from Invalid (0) to None (40). Because None is the highest value,
 * an unset field reads as Invalid, not None.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203099U)]
public enum PartyRestriction : uint
{
    [Description("Invalid")]
    Invalid,
    [Description("NotAllowed")]
    NotAllowed = 10u,
    [Description("VillageFrozen")]
    VillageFrozen = 20u,
    [Description("VillageThawed")]
    VillageThawed = 30u,
    [Description("None")]
    None = 40u
}
