/*
 * Names two pedestal kinds, Light at 10 and Shadow at 11; no member is 0, so the default value has
 * no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203290U)]
public enum Orb_PedestalType : uint
{
    [Description("Light")]
    Light = 10u,
    [Description("Shadow")]
    Shadow = 11u
}
