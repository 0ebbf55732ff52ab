/*
 * Reads one mesh edge as four UInt16 values. The values alternate between vertex index and
 * triangle index, so slots 0 and 2 hold vertices and slots 1 and 3 hold triangles.
 */
using System.IO;

namespace CalroZo.Sdk.Common;

public class TopologyEdge
{
    public (ushort A, ushort B) VertexIndices { get; private set; }

    public (ushort A, ushort B) TriangleIndices { get; private set; }

    public TopologyEdge(BinaryReader reader)
    {
        List<ushort> values = reader.ReadList(reader.ReadUInt16, 4);
        VertexIndices = (values[0], values[2]);
        TriangleIndices = (values[1], values[3]);
    }
}
