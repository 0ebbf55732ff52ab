/*
 * Decodes one vertex whose layout is given by a Direct3D-style flexible vertex format word. Each
 * set bit or count field adds a component, and components are read in a fixed order with no
 * markers between them. Absent components stay null, so JSON omits them. The same format word must
 * be passed for every vertex of a buffer, since it alone decides how many bytes each vertex
 * consumes.
 */
using Newtonsoft.Json;
using System.Numerics;

namespace CalroZo.Sdk.Common;

public class DxVertex
{
	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public Vector3? Position { get; private set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public Vector3? Normal { get; private set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public float? PSize { get; private set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public float? Diffuse { get; private set; }


	public struct TextureEntry
	{
		public float U;
		public float V;
	}

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public List<TextureEntry> UVMap { get; private set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public Vector3? Tangent { get; private set; } // Tangent vector
	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public Vector3? Binormal { get; private set; }
	public struct Bone
	{
		public byte Prefix;
		public float FloatVal;
	}

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public List<Bone> Bones { get; private set; }
	
	public DxVertex(uint vertexFormat, BinaryReader reader)
	{
		// Bits 0x2, 0x10, 0x20 and 0x40 select position, normal, point size and diffuse. Example:
		// format 0x212 reads position and normal, then (0x212 & 0xF00) >> 8 = 2 UV pairs, 40 bytes
		// in all.
		if ((vertexFormat & 2)  > 0)
			this.Position = reader.ReadVector();

		if ((vertexFormat & 16) > 0)
			this.Normal = reader.ReadVector();

		if ((vertexFormat & 32) > 0)
			this.PSize = reader.ReadSingle();

		if ((vertexFormat & 64) > 0)
			this.Diffuse = reader.ReadSingle();

		var numTexs = (vertexFormat & D3DFVFConstants.TEX_COUNT_MASK) >> D3DFVFConstants.TEX_COUNT_SHIFT;

		if (numTexs > 0)
			UVMap = new List<TextureEntry>();

		while (numTexs-- > 0)
            UVMap.Add(new TextureEntry() { U = reader.ReadSingle(), V = reader.ReadSingle() });
        // Tangent and binormal come after the UV pairs and before the bones, each gated by its own
        // high bit.
        if ((vertexFormat & 0x10000000) > 0)
		{
			this.Tangent = reader.ReadVector();
		}

		if ((vertexFormat & 0x20000000) > 0)
		{
			this.Binormal = reader.ReadVector();
		}

		// Bits 16-19 give the bone count; each bone is a byte followed by a float, 5 bytes per
		// bone.
		var numBones = (vertexFormat & D3DFVFConstants.BONE_COUNT_MASK) >> D3DFVFConstants.BONE_COUNT_SHIFT;
		
		if (numBones > 0 && Bones == null)
            Bones = new();
        while (numBones-- > 0)
            Bones.Add(new Bone() { Prefix = reader.ReadByte(), FloatVal = reader.ReadSingle() });
    }
}
