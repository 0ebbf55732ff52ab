namespace CalroZo.Sdk;

/// <summary>
/// Depth mode used when adding a world-space draw action.
/// </summary>
public enum WorldDrawDepthMode
{
    Occluded = 0,
    ShowThroughWalls = 1,
    OnlyBehindWalls = 2,

    // Names the plugins use: depth-tested drawing is Occluded, undepth-tested is ShowThroughWalls.
    DepthTest = Occluded,
    DepthRead = Occluded,
    Test = Occluded,
    Always = ShowThroughWalls,
}
