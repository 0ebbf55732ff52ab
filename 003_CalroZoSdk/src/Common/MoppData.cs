/*
 * Reads an origin vector, a float scale and a size-prefixed byte block, optionally followed by a
 * single trailing byte.
 */
using CalroZo.Sdk.Dat;
using log4net;
using System.IO;
using System.Numerics;

namespace CalroZo.Sdk.Common;



public class MoppData
{
    public Vector3 Origin { get; private set; }
    public float Scale { get; private set; }
    public uint Size { get; private set; }
    public byte[] Data { get; private set; }
    public byte? Unknown { get; private set; }

    internal MoppData(BinaryReader reader, bool hasTrailingByte = true)
    {
        Origin = reader.ReadVector();
        Scale = reader.ReadSingle();
        Size = reader.ReadUInt32();
        Data = reader.ReadBytes((int)Size);

        // Callers that pass false leave Unknown null and consume no extra byte.
        if (hasTrailingByte)
            Unknown = reader.ReadByte();
    }
}
