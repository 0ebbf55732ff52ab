using System;

namespace CalroZo.Sdk.Common;

/// <summary>
/// Direct3D FVF codes.
/// </summary>
[Flags]
public enum D3DFVF : uint
{
    /// <summary>
    /// Untransformed position data.
    /// </summary>
    XYZ = 0x002,

    /// <summary>
    /// Normal data.
    /// </summary>
    NORMAL = 0x010,

    PSIZE = 0x020,

    /// <summary>
    /// Diffuse color data.
    /// </summary>
    DIFFUSE = 0x040,

    TEX1 = 0x100,

    TEX2 = 0x200,

    TEX3 = 0x300,

    /// <summary>
    /// Texture stage binormal data.
    /// </summary>
    TURBINE_BINORMAL_FLAG = 0x20000000,

    /// <summary>
    /// Texture stage tangent data.
    /// </summary>
    TURBINE_TANGENT_FLAG = 0x10000000
}
