using System.Numerics;

namespace CalroZo.Sdk;

/// <summary>
/// Where an entity is: region, landblock and cell, instance, and its position, velocity and heading.
/// </summary>
public interface ILocation
{
    byte Region { get; }
    uint LandblockRaw { get; }
    byte LandblockX { get; }
    byte LandblockY { get; }
    ushort CellId { get; }
    bool Indoors { get; }
    uint InstanceId { get; }
    Vector3? Position { get; }
    Vector3? Velocity { get; }
    Quaternion? Heading { get; }
}
