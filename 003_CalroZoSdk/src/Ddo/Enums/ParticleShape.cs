/*
 * Triangle is 1 and Quad is implicitly 2; the default of 0 has no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202634U)]
public enum ParticleShape : uint
{
    [Description("Triangle")]
    Triangle = 1u,
    [Description("Quad")]
    Quad
}
