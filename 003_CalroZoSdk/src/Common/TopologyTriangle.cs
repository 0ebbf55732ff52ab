/*
 * Reads one mesh triangle as six interleaved UInt16 values. The even slots 0, 2 and 4 are vertex
 * indices, and the odd slots 1, 3 and 5 are edge indices.
 */
using System.IO;

namespace CalroZo.Sdk.Common;

public class TopologyTriangle
{
    public (ushort A, ushort B, ushort C) VertexIndices { get; private set; }

    public (ushort A, ushort B, ushort C) EdgeIndices { get; private set; }

    public TopologyTriangle(BinaryReader reader)
    {
        List<ushort> values = reader.ReadList(reader.ReadUInt16, 6);
        VertexIndices = (values[0], values[2], values[4]);
        EdgeIndices = (values[1], values[3], values[5]);
    }
}
