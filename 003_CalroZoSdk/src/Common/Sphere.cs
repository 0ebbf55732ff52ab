/*
 * Holds a sphere read as a position vector followed by its radius float.
 */
using System.Numerics;

namespace CalroZo.Sdk.Common;

public class Sphere
{
    public Vector3 Position { get; private set; }
    public float Radius { get; private set; }

    public Sphere(BinaryReader reader)
    {
        Position = reader.ReadVector();
        Radius = reader.ReadSingle();
    }
}
