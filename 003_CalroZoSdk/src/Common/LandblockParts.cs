using System;

namespace CalroZo.Sdk.Common;

/// <summary>
/// Flags for parts of a landblock.
/// </summary>
[Flags]
public enum LandblockParts : ushort
{
    /// <summary>
    /// Landblock is being queried for nothing.
    /// </summary>
    None = 0,

    /// <summary>
    /// Retrieves data, obstructions, scenery, etc.
    /// </summary>
    Data = 1 << 0,

    /// <summary>
    /// A 3D matrix of the landscape.
    /// </summary>
    BlockMap = 1 << 1,

    /// <summary>
    /// Cell infos.
    /// </summary>
    Info = 1 << 2,

    /// <summary>
    /// Properties and model data of the landblock.
    /// </summary>
    Properties = 1 << 3,

    /// <summary>
    /// A distant topology of the region.
    /// </summary>
    DistantLandscapeSector = 1 << 4,

    /// <summary>
    /// All parts of the landblock.
    /// </summary>
    Everything = 0xFFFF
}
