/*
 * Reads one shader entry of a material layer: an id followed by two or three length-prefixed byte
 * blobs, the third only when the owning layer's flag calls for it.
 */
using CalroZo.Sdk.Dat;
using log4net;
using Newtonsoft.Json;
using System.IO;

namespace CalroZo.Sdk.Common;



public class MaterialLayerShader
{
    public uint Id { get; private set; }
    public byte[] Primary { get; private set; }
    public byte[] Secondary { get; private set; }

    public byte[] Tertiary { get; private set; }

    internal MaterialLayerShader(BinaryReader reader, bool hasTertiaryShader)
    {
        Id = reader.ReadUInt32();
        Primary = ReadShaderBlob(reader);
        Secondary = ReadShaderBlob(reader);
        if (hasTertiaryShader)
        {
            Tertiary = ReadShaderBlob(reader);
        }
    }

    static byte[] ReadShaderBlob(BinaryReader reader)
    {
        uint length = reader.ReadUInt32();
        // A zero length yields null rather than an empty array, so any of the blobs may be null.
        return length != 0 ? reader.ReadBytes((int)length) : null;
    }
}
