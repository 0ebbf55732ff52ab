/*
 * Point is 1 and the rest count up implicitly, so Line is 5; no member is 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202633U)]
public enum ParticleEmitterShape : uint
{
    [Description("Point")]
    Point = 1u,
    [Description("Quad")]
    Quad,
    [Description("Disc")]
    Disc,
    [Description("Sphere")]
    Sphere,
    [Description("Line")]
    Line
}
