/*
 * Reads placement data from a binary stream. Transform reads position, then scale as vectors, then
 * a quaternion rotation. TypedTransform reads a UInt32 type first and then one Transform right
 * after it.
 */
using System.IO;
using System.Numerics;

namespace CalroZo.Sdk.Common;

public class Transform
{
    public Vector3 Position { get; private set; }

    public Vector3 Scale { get; private set; }

    public Quaternion Rotation { get; private set; }

    public Transform(BinaryReader reader)
    {
        Position = reader.ReadVector();
        Scale = reader.ReadVector();
        Rotation = reader.ReadDatQuaternion();
    }
}

public class TypedTransform
{
    public uint Type { get; private set; }

    public Transform Transform { get; private set; }

    public TypedTransform(BinaryReader reader)
    {
        Type = reader.ReadUInt32();
        Transform = new Transform(reader);
    }
}
