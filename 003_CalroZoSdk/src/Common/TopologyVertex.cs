/*
 * Reads a topology vertex reference as a byte batch index followed by a UInt16 vertex index, which
 * takes three bytes in total.
 */
using System.IO;
using System.Numerics;

namespace CalroZo.Sdk.Common;

public class TopologyVertex
{
    public byte BatchIndex { get; private set; }

    public ushort VertexIndex { get; private set; }

    public TopologyVertex(BinaryReader reader)
    {
        BatchIndex = reader.ReadByte();
        VertexIndex = reader.ReadUInt16();
    }
}
