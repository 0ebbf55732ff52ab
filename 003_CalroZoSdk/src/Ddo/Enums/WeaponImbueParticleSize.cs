/*
 * Names three particle sizes, with Invalid at 0. Medium is 1, ahead of Small at 2, so the values
 * do not sort by size.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>WeaponImbueParticleSize - 4 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587202689)]
public enum WeaponImbueParticleSize : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Medium")]
    Medium = 1,
    [Description("Small")]
    Small = 2,
    [Description("Large")]
    Large = 3,
}
