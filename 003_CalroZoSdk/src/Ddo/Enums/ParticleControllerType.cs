/*
 * Only None is given a value, 1, and each later member is one more than the one before, so Physics
 * is 2 and PointFileLerp is 6; 0 has no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202632U)]
public enum ParticleControllerType : uint
{
    [Description("None")]
    None = 1u,
    [Description("Physics")]
    Physics,
    [Description("Parametric")]
    Parametric,
    [Description("AttractRepulse")]
    AttractRepulse,
    [Description("PointFile")]
    PointFile,
    [Description("PointFileLerp")]
    PointFileLerp
}
