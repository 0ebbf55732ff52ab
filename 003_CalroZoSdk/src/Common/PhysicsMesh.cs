/*
 * Reads a collision mesh from a binary stream: a packed vertex count and the vertices, a packed
 * triangle count and the triangles, then a flag saying whether MoppData follows.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Numerics;

namespace CalroZo.Sdk.Common
{
	public class PhysicsMesh
	{
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public uint? Id { get; set; }
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public List<Vector3> Vertices { get; private set; }
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public List<Triangle> Triangles { get; private set; }
		[JsonIgnore]
		public MoppData Mopp { get; private set; }

		public PhysicsMesh(uint? id, BinaryReader reader, bool moppByte = false)
		{
			Id = id;

			// A count of zero or below leaves the list null, which JSON then omits.
			var count = reader.ReadPackedInt();
			if (count > 0)
			{
				Vertices = new();
				while (count-- > 0)
					Vertices.Add(reader.ReadVector());
			}


			count = reader.ReadPackedInt();
			if (count > 0)
			{
				Triangles = new();
				while (count-- > 0)
					Triangles.Add(reader.ReadTriangle());
			}

			// moppByte is only passed on to MoppData. Mopp stays null when the flag is false and
			// is never serialized.
			if (reader.ReadBoolean())
				Mopp = new(reader, moppByte);
		}
	}
}
