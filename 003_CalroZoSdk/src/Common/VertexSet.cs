/*
 * Reads a block of vertices whose layout depends on a format code. Each vertex is read with that
 * same code, followed by the set's bounding box and a list of bone indices.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace CalroZo.Sdk.Common;

public class VertexSet
{
    public uint VertexFormat { get; private set; }

    public uint VertexCount => (uint)(Vertices?.Count ?? 0);

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<DxVertex>? Vertices { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public BoundingBox? BoundingBox { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<int>? InfluencedBones { get; private set; }

    /// <summary>
    /// Reading order is vertex format, vertex count, the vertices, a bounding box, and then the
    /// list of influenced bones.
    /// </summary>
    public VertexSet(BinaryReader reader)
    {
        VertexFormat = reader.ReadUInt32();

        uint vertexCount = reader.ReadUInt32();
        while (vertexCount-- > 0)
        {
            // The list is created only when the first vertex is read. With a count of zero,
            // Vertices stays null, JSON leaves it out, and VertexCount reports 0.
            Vertices ??= [];
            Vertices.Add(new DxVertex(VertexFormat, reader));
        }

        BoundingBox = new BoundingBox(reader);
        InfluencedBones = reader.ReadList(reader.ReadInt32, false);
    }
}
