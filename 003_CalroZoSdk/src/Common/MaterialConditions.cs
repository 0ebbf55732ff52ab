using System;

namespace CalroZo.Sdk.Common;

/// <summary>
/// Conditions for a material.
/// </summary>
[Flags]
public enum MaterialConditions : uint
{
    None = 0,

    Condition0 = 1,

    /// <summary>
    /// Set when the material is glossy, receiving special treatment from the reflection system.
    /// </summary>
    Reflection = 2,

    VideoPost = 4,
    Condition3 = 8,
    Condition4 = 0x10,

    HighFeatureLevel = 0x20,

    ShadowMap = 0x40
}
