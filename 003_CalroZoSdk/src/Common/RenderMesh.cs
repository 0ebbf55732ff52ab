/*
 * Reads a render mesh record: id, mesh type and material ids, then count-prefixed vertex sets,
 * index arrays and fragments, in that order. A list stays null when its count is zero or negative,
 * and its Count property then reports 0. Each index array's count is a number of raw indices that
 * must divide by three, and the indices are grouped into triangles. RenderMeshBatch reads a
 * separate 13-byte record: one type byte followed by three uint32 indices.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using CalroZo.Sdk.Dat;

namespace CalroZo.Sdk.Common;

public class RenderMesh
{
    public uint Id { get; private set; }
    public uint MeshTypeId { get; private set; }
    
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<uint> MaterialDids { get; private set; }
    
    /// <summary>
    /// The null-conditional returns 0 when no vertex sets were read, instead of throwing.
    /// </summary>
    public uint VertexArrayCount => (uint)(VertexArray?.Count ?? 0);
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<VertexSet> VertexArray { get; private set; }
    
    public uint IndexCount => (uint)(Indices?.Count ?? 0);
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<List<Triangle>> Indices { get; private set; }
    
    public uint FragmentCount => (uint)(Fragments?.Count ?? 0);
    
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<RenderMeshFragment> Fragments { get; private set; }
    
    public RenderMesh(BinaryReader reader)
    {
        Id = reader.ReadUInt32();
        MeshTypeId = reader.ReadUInt32();
        MaterialDids = reader.ReadList<uint>(reader.ReadUInt32, false);

        // Vertex Array Count
        int vertexArrayCount = reader.ReadInt32();
        // The count is read as a signed int, so a negative value skips the list just as zero does.
        if (vertexArrayCount > 0)
        {
            VertexArray = new List<VertexSet>();
            while (vertexArrayCount-- > 0)
            {
                VertexArray.Add(new VertexSet(reader));
            }
        }

        // Index Array
        uint pIndexArrayCount = reader.ReadUInt32();
        if (pIndexArrayCount > 0)
        {
            Indices = new List<List<Triangle>>();
            while (pIndexArrayCount-- > 0)
            {
                // tCount counts single indices, so 12 gives 4 triangles.
                int tCount = reader.ReadInt32();

                // Validate that tCount is divisible by 3
                if (tCount % 3 != 0)
                    throw new InvalidDataException($"Indices ({tCount}) NOT DIVISABLE BY 3 - triangle corrupted at offset 0x{reader.BaseStream.Position - 0x4:X}");

                Indices.Add(reader.ReadList<Triangle>(reader.ReadTriangle, tCount / 3));
            }
        }

        // Fragments
        int fragmentCount = reader.ReadInt32();
        if (fragmentCount > 0)
        {
            Fragments = new List<RenderMeshFragment>();
            while (fragmentCount-- > 0)
            {
                var fragment = new RenderMeshFragment(reader);
                Fragments.Add(fragment);
            }
        }
    }
    
    public static RenderMesh Load(IDatFile clientGameLogic, uint id)
    {
        // The whole file is loaded into memory, and parsing starts at offset 0.
        using var stream = new MemoryStream(clientGameLogic.GetFileContents(id));
        using var reader = new BinaryReader(stream);
        return new RenderMesh(reader);
    }
}

public class RenderMeshBatch
{
    public byte PrimitiveType { get; private set; }
    public uint MaterialIndex { get; private set; }
    public uint VertexArrayIndex { get; private set; }
    public uint IndexArrayIndex { get; private set; }

    /// <summary>
    /// The reads follow the record layout: a 1-byte primitive type, then material, vertex-array and
    /// index-array indices of 4 bytes each.
    /// </summary>
    public RenderMeshBatch(BinaryReader reader)
    {
        PrimitiveType = reader.ReadByte();
        MaterialIndex = reader.ReadUInt32();
        VertexArrayIndex = reader.ReadUInt32();
        IndexArrayIndex = reader.ReadUInt32();
    }
}
