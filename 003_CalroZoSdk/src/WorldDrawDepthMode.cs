namespace CalroZo.Sdk;

/// <summary>
/// Depth mode used when adding a world-space draw action.
/// </summary>
public enum WorldDrawDepthMode
{
    Occluded = 0,
    ShowThroughWalls = 1,
    OnlyBehindWalls = 2
}
